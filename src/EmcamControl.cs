using emcam2;
using System.Windows.Forms;

namespace GridCtrlDev
{
    /// <summary>
    /// 宿主使用的材料页控件: 按 TabDirect 内嵌纵向(PSTableVer)或横向(PSTableHor)表格, 并通过 CtrlSenior 与 Nesting 关联
    /// </summary>
    public class EmcamControl : EmcamControlBase
    {
        public EmcamControl(Nesting nesting, CtrlSenior.TabDirect tabDirect)
        {
            Control table = tabDirect == CtrlSenior.TabDirect.Ver ? new PSTableVer() : (Control)new PartSheetDetails.PSTableHor();
            table.Dock = DockStyle.Fill;
            Controls.Add(table);
            Nesting = nesting;
            partSheetDetails1 = new CtrlSenior(nesting, table);
            if (table is PSTableVer ver)
            {
                // Tab pages in designer order: parts, blank sheets, nested sheets.
                partSheetDetails1.TabControlList.AddRange(new[] { SetSeleTabCtrl.Part, SetSeleTabCtrl.EmptySheet, SetSeleTabCtrl.Sheet });
                ver.SetModelSenior(partSheetDetails1);
            }
            else
                ((PartSheetDetails.PSTableHor)table).SetModelSenior(partSheetDetails1);
        }
    }
}
