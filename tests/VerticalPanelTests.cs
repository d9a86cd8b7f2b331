using DevExpress.XtraGrid;
using emcam2;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GridCtrlDev.Tests
{
    /// <summary>The vertical panel (PSTableVer) as the example joins it through EmcamControl.</summary>
    [Collection("Example")]
    public class VerticalPanelTests
    {
        readonly ExampleFixture fx;
        public VerticalPanelTests(ExampleFixture fx) { this.fx = fx; fx.Reset(); }

        PSTableVer Ver => (PSTableVer)fx.Form.Ver.partSheetDetails1.TabCtrl;
        T Find<T>(string name) where T : Control => (T)Ver.Controls.Find(name, true).Single();

        [Fact]
        public void PartMenuDeletesTheRightClickedPart()
        {
            fx.Run(() =>
            {
                foreach (var name in new[] { "A", "B", "C" }) Manager.Instance.PartInfoList.Add(new NestPart { PartBoardName = name, TotalNum = 2 });
                ExampleFixture.RightClickMenu(Find<GridControl>("gridControlPart"), 1, "仅删除此零件");
                Assert.Equal(new[] { "A", "C" }, Manager.Instance.PartInfoList.Select(p => p.PartBoardName));
            });
        }
    }
}
