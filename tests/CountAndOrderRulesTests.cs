/*
 * Checks the count strategies of the vertical panel and its reorders of the host's shown part
 * list. Each test runs its body on the example window's UI thread through the fixture. The
 * constructor empties the host lists first, so the reorder test starts from only the four parts it
 * adds.
 */
using emcam2;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace GridCtrlDev.Tests
{
    /// <summary>
    /// The count rules of IMdfNoExtend and the reorders of IMdfOdrExtend, on the vertical panel
    /// as the example joins it.
    /// </summary>
    [Collection("Example")]
    public class CountAndOrderRulesTests
    {
        readonly ExampleFixture fx;
        public CountAndOrderRulesTests(ExampleFixture fx) { this.fx = fx; fx.Reset(); }

        PSTableVer Ver => (PSTableVer)fx.Form.Ver.partSheetDetails1.TabCtrl;

        /// <summary>
        /// Wraps each total in a fresh NestPart, lets the panel change the list in place, and reads
        /// the totals back in the same order.
        /// </summary>
        static uint[] Apply(IMdfNo panel, MdfyNumSty sty, int n, params uint[] totals)
        {
            var parts = totals.Select(t => new NestPart { TotalNum = t }).ToList();
            panel.ModifyNestComInfosNo(parts, sty, n);
            return parts.Select(p => p.TotalNum).ToArray();
        }

        [Fact]
        public void CountStrategiesChangeTheTotals()
        {
            fx.Run(() =>
            {
                Assert.Equal(new uint[] { 7, 12 }, Apply(Ver, MdfyNumSty.Plus, 2, 5, 10));
                // Minus stops at zero instead of wrapping the unsigned count: 3 - 5 gives 0, and
                // 10 - 5 gives 5.
                Assert.Equal(new uint[] { 0, 5 }, Apply(Ver, MdfyNumSty.Minus, 5, 3, 10));
                Assert.Equal(new uint[] { 15, 0 }, Apply(Ver, MdfyNumSty.Times, 3, 5, 0));
                Assert.Equal(new uint[] { 3, 0 }, Apply(Ver, MdfyNumSty.Divide, 2, 7, 1));
                // Dividing by 0 leaves the totals unchanged rather than throwing, and Set with -1
                // keeps 7, so a negative number is not stored.
                Assert.Equal(new uint[] { 7, 9 }, Apply(Ver, MdfyNumSty.Divide, 0, 7, 9));
                Assert.Equal(new uint[] { 4, 4 }, Apply(Ver, MdfyNumSty.Set, 4, 7, 1));
                Assert.Equal(new uint[] { 7 }, Apply(Ver, MdfyNumSty.Set, -1, 7));
            });
        }

        [Fact]
        public void ReordersMoveItemsOfTheShownList()
        {
            fx.Run(() =>
            {
                var list = Manager.Instance.PartInfoList;
                foreach (var name in new[] { "A", "B", "C", "D" }) list.Add(new NestPart { PartBoardName = name, TotalNum = 1 });
                string Order() => string.Concat(list.Select(p => p.PartBoardName));

                // Swapping an index with itself reports false. Swap(0, 3) on ABCD exchanges only
                // the two ends, giving DBCA.
                Assert.False(Ver.Swap(1, 1));
                Assert.True(Ver.Swap(0, 3));
                Assert.Equal("DBCA", Order());
                // Moving index 2 (C of DBCA) to the front gives CDBA. Moving index 1 (D) to the
                // end then gives CBAD, and moving the item already last leaves the order alone.
                Ver.MoveOneToFirst(2);
                Assert.Equal("CDBA", Order());
                Ver.MoveOneToLast(1);
                Assert.Equal("CBAD", Order());
                Ver.MoveOneToLast(3);
                Assert.Equal("CBAD", Order());
            });
        }
    }
}
