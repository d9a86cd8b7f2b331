/*
 * Horizontal strip with two card grids, one for the part list and one for the sheet list, plus a
 * column of tool buttons and two right-click menus. The grids bind to Manager.Instance lists at
 * construction. Nothing acts until SetModelSenior supplies the CtrlSenior, and its Nesting object
 * performs every delete, import, save and display request. A right-click stores the clicked row
 * handle in the matching menu's Tag, and the menu handlers read it back as RightPartIndex or
 * RightSheetIndex. A left press followed by a drag starts an OLE copy drag of the card's row
 * object.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using emcam2;
using GridCtrlDev;
using ShapeReadWrite;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace PartSheetDetails
{
    /// <summary>
    /// PSTablePro_Nest 排版界面的上方零件板件表格
    /// </summary>
    public partial class PSTableHor : UserControl
    {
        /// <summary>
        /// Null until SetModelSenior runs. Most handlers reach it through ?., so clicks before then
        /// do nothing.
        /// </summary>
        public GridCtrlDev.CtrlSenior CtrlSenior { get; private set; }

        /// <summary>
        /// Captured once and handed to CtrlSenior in SetModelSenior, so later work can be posted
        /// back to this control's thread.
        /// </summary>
        private SynchronizationContext synchronization;

        /// <summary>
        /// Hit info of the last left press on either grid; both grids share it, and
        /// gridControl_MouseMove measures drag distance from its HitPoint.
        /// </summary>
        private LayoutViewHitInfo downHitInfo;

        public PSTableHor()
        {
            InitializeComponent();

            //获取当前活动线程上下文对象
            synchronization = SynchronizationContext.Current;
            // Runs after InitializeComponent because it assigns FieldName on columns the designer
            // created.
            this.init();
        }

        #region 设置模式

        /// <summary>
        /// Each call adds another pair of event handlers and never removes earlier ones.
        /// </summary>
        internal void SetModelSenior(CtrlSenior ctrlSenior)
        {
            ctrlSenior.SynchronizationContext = this.synchronization;
            this.CtrlSenior = ctrlSenior;

            // The index maps straight onto the tab pages in designer order: 0 is the part page and
            // 1 is the sheet page.
            CtrlSenior.Nesting.SetTabControlListFocusIndex += (i) =>
            xtraTabControl.SelectedTabPageIndex = (int)i;

            // The visibility change goes through CtrlSenior.Excute, which was given this control's
            // synchronization context just above. Every item in the chained assignment ends up
            // with the same visibility x.
            emcam2.Nesting.myParam.EnableNestEvent += (value) =>
            {
                CtrlSenior.Excute(
                    (x) =>
                    {
                        this.button_Casing.Visible = this.right_Casing_SaveThe.Visible
                                                   = this.right_Casing_SaveThe.Visible
                                                   = this.right_Casing_Import.Visible
                                                   = this.right_Casing_SaveBasemap.Visible
                                                   = this.right_Casing_SaveUpPart.Visible
                                                   = this.right_Board_Save.Visible
                                                   = right_Board_Generate.Visible
                                                   = right_Board_Import.Visible
                                                   = x;
                    }
                    , value);
            };
        }

        private void init()
        {
            // Both grids use the same property names (PartBoardName, Selected, SurplusNum,
            // TotalNum, PartBoardLength, PartBoardWidth, PartImageBoard), so the part and sheet
            // item types expose matching members.
            colSheetName.FieldName = "PartBoardName";
            colSheetSele.FieldName = "Selected";
            colSheetHeight.FieldName = "PartBoardLength";
            colSheetWidth.FieldName = "PartBoardWidth";
            colSheetSurplusNum.FieldName = "SurplusNum";
            colSheetTotalNum.FieldName = "TotalNum";
            colSheetImage.FieldName = "PartImageBoard";
            this.gridControlSheet.DataSource = Manager.Instance.SheetInfoList;

            colPartName.FieldName = "PartBoardName";
            colPartSele.FieldName = "Selected";
            colPartNum.FieldName = "SurplusNum";
            colPartSum.FieldName = "TotalNum";
            colPartLength.FieldName = "PartBoardLength";
            colPartWidth.FieldName = "PartBoardWidth";
            colPartRange.FieldName = "PartGrade";
            colPartImage.FieldName = "PartImageBoard";
            this.gridControlPart.DataSource = Manager.Instance.PartInfoList;

            // Removing before adding keeps at most one TranslateLanguage subscription for this
            // instance, even if init runs again.
            emcam2.Nesting.myParam.ChangeLanguageEventHandler -= new EventHandler<string>(TranslateLanguage);
            emcam2.Nesting.myParam.ChangeLanguageEventHandler += new EventHandler<string>(TranslateLanguage);
        }

        public int RightSheetIndex
        {
            get
            {
                // Returns -1 when the menu has never been opened or its Tag is not an integer. A
                // right-click on empty grid space stores a negative row handle, which callers must
                // also treat as no row.
                return int.TryParse(this.contex_Right_Sheet.Tag?.ToString(), out int result)
                    ? result
                    : -1;
            }

        }

        public int RightPartIndex
        {
            get
            {
                // Same parsing as RightSheetIndex, but reads the part menu's Tag.
                return int.TryParse(this.contex_Right_Part.Tag?.ToString(), out int result)
                    ? result
                    : -1;
            }

        }

        /// <summary>
        /// The language argument is ignored; every caption is looked up again through
        /// LanguageManager. colPartSum, colSheetSurplusNum and colSheetTotalNum are not set here
        /// and keep their designer captions.
        /// </summary>
        private void TranslateLanguage(object sender, string strLanuageType)
        {
            colPartName.Caption = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.名称");
            colPartSele.Caption = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.选中");
            colPartNum.Caption = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.数量");
            colPartLength.Caption = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.高度");
            colPartWidth.Caption = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.宽度");
            colPartRange.Caption = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.等级");
            colPartImage.Caption = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.缩略图");

            colSheetName.Caption = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.名称");
            colSheetSele.Caption = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.选中");
            colSheetHeight.Caption = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.高度");
            colSheetWidth.Caption = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.宽度");
            colSheetImage.Caption = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.缩略图");
            xtraTabPagePart.Text = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件列表");
            xtraTabPageSheet.Text = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.板材列表");

            this.toolTip.SetToolTip(this.button_AllSelection, LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.全选"));
            this.toolTip.SetToolTip(this.button_NotAllSelection, LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.不选"));
            this.toolTip.SetToolTip(this.button_ReverseSelection, LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.反选"));
            this.toolTip.SetToolTip(this.button_Delete, LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除选中零件"));
            this.toolTip.SetToolTip(this.button_Casing, LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.套料"));
            this.toolTip.SetToolTip(this.button_Basemap, LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.底图"));
        }

        #region Nesting 数据源绑定

        private UiBindList<emcam2.NestPart> PartSources
        {
            // Yields null if DataSource is not a UiBindList of NestPart. The code treats row
            // handles as indexes into this list, which holds because the designer turns off
            // sorting and filtering on every part column.
            get =>
                gridControlPart.DataSource as UiBindList<NestPart>;
        }

        private UiBindList<emcam2.NestPartBoard> SheetSources
        {
            // Sheet counterpart of PartSources; null if DataSource has another type.
            get =>
                gridControlSheet.DataSource as UiBindList<NestPartBoard>;
        }

        #endregion

        #endregion

        #region 表格右键菜单

        /// <summary>
        /// 鼠标按下时捕获光标位置的记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl_MouseDown(object sender, MouseEventArgs e)
        {
            // The left button only records where the press landed. The right button records the
            // row and opens the menu of whichever grid raised the event.
            if (e.Button == MouseButtons.Left)
            {
                //当鼠标左键点击时记录下鼠标位置,以便于后续的拖动时判断拖动距离。
                downHitInfo = (sender as DevExpress.XtraGrid.GridControl).MainView.CalcHitInfo(e.Location) as LayoutViewHitInfo;

            }
            else if (e.Button == MouseButtons.Right)
            {
                //把当前点击行和列的引用保存在contextMenuStrip中，供输出相应委托的引用
                LayoutViewHitInfo hitInfo = (sender as DevExpress.XtraGrid.GridControl).MainView.CalcHitInfo(e.Location) as LayoutViewHitInfo;
                // Saved before the menu opens, so the menu handlers read the row under the cursor
                // at the moment of the right-click.
                int rowHandle = hitInfo.RowHandle;
                if (sender == this.gridControlPart)
                {
                    this.contex_Right_Part.Tag = null;
                    this.contex_Right_Part.Tag = rowHandle;

                    this.contex_Right_Part.Show(sender as Control, e.X, e.Y);
                }
                else if (sender == this.gridControlSheet)
                {
                    this.contex_Right_Sheet.Tag = null;
                    this.contex_Right_Sheet.Tag = rowHandle;

                    this.contex_Right_Sheet.Show(sender as Control, e.X, e.Y);
                }
            }
        }

        //捕获拖拽事件
        private void gridControl_MouseMove(object sender, MouseEventArgs e)
        {
            // No drag starts unless a left press was recorded.
            if (downHitInfo != null)
            {
                if (e.Button != MouseButtons.Left)
                    return;

                // Box of SystemInformation.DragSize centred on the press point. With a 4x4 drag
                // size and a press at (100,50), the box covers x 98 to 101. A move to (102,50)
                // falls outside and starts the drag.
                Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - SystemInformation.DragSize.Width / 2,
               downHitInfo.HitPoint.Y - SystemInformation.DragSize.Height / 2), SystemInformation.DragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // A press on empty space gives a row handle with no row, so GetRow returns
                    // null and no drag begins.
                    object obj = (sender as DevExpress.XtraGrid.GridControl).MainView.GetRow(downHitInfo.RowHandle);
                    if (obj != null)
                        (sender as Control).DoDragDrop(obj, DragDropEffects.Copy);
                }
            }
        }

        private void gridControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                downHitInfo = null;
        }

        #endregion

        #region  按钮交互
        /// <summary>
        /// 按顺序为功能按钮设置图片和工具提示文本
        /// </summary>
        /// <param name="imageList"></param>
        /// <param name="toolTips"></param>
        public void InitUI_Tools(List<Image> imageList, List<string> toolTips)
        {
            // Re-enters itself on the UI thread when called from another thread, because it
            // changes button images and tooltips.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<List<Image>, List<string>>(InitUI_Tools), imageList, toolTips);
                return;
            }

            // The counter pairs list entries with buttons in the fixed order below. A shorter list
            // gives the remaining buttons a null image and null tooltip text. TranslateLanguage
            // later overwrites the tooltips.
            int i = 0;
            new List<Button>() { button_AllSelection
                , button_NotAllSelection
                , button_ReverseSelection
                , button_Delete
                ,button_Casing
                ,button_Basemap
            }.ForEach(a =>
            {
                a.BackgroundImage = imageList.ElementAtOrDefault(i);
                toolTip.SetToolTip(a, toolTips.ElementAtOrDefault(i));
                ++i;
            });
        }

        private void button_AllSelection_Click(object sender, EventArgs e)
        {
            // Casting the tab index to SetSeleTabCtrl relies on the part page being index 0 and
            // the sheet page index 1.
            CtrlSenior?.OnSelectAll((GridCtrlDev.SetSeleTabCtrl)xtraTabControl.SelectedTabPageIndex, true);
        }

        private void button_NotAllSelection_Click(object sender, EventArgs e)
        {
            CtrlSenior?.OnSelectAll((GridCtrlDev.SetSeleTabCtrl)xtraTabControl.SelectedTabPageIndex, false);
        }

        private void button_ReverseSelection_Click(object sender, EventArgs e)
        {
            CtrlSenior?.OnSelectReverse((GridCtrlDev.SetSeleTabCtrl)xtraTabControl.SelectedTabPageIndex);
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Reuses the menu handlers, so the button deletes checked items of whichever list is
            // showing.
            if (xtraTabControl.SelectedTabPageIndex == (int)SetSeleTabCtrl.Part) right_Casing_DeleteChecked_Click(sender, e);
            else right_Board_DeleteChecked_Click(sender, e);
        }

        private void button_Casing_Click(object sender, EventArgs e)
        {
            // Does nothing when CtrlSenior or its Nesting is null.
            this.CtrlSenior?.Nesting?.CastTest();
        }

        private void button_Basemap_Click(object sender, EventArgs e)
        {
            // Called with no arguments, unlike the card-click calls, which pass an item.
            this.CtrlSenior?.Nesting.Document.ShowModel.SetShowModel();
        }

        private void right_Board_DeleteThe_Click(object sender, EventArgs e)
        {
            // RightSheetIndex is -1 when no row was right-clicked; DeleteOneNestPartBoard receives
            // that value as is.
            this.CtrlSenior?.Nesting?.DeleteOneNestPartBoard(RightSheetIndex);
        }

        private void right_Board_DeleteChecked_Click(object sender, EventArgs e)
        {
            // From the end, so the indices not yet visited stay valid.
            for (int i = SheetSources.Count - 1; i >= 0; i--)
                if (SheetSources[i].Selected) this.CtrlSenior?.Nesting?.DeleteOneNestPartBoard(i);
        }

        private void right_Board_Delete_Click(object sender, EventArgs e)
        {
            // Removes every sheet, whatever its Selected state.
            this.CtrlSenior?.Nesting?.ClearSheets();
        }

        private void right_Board_Generate_Click(object sender, EventArgs e)
        {
            this.CtrlSenior?.Report();
        }

        private void right_Casing_DeleteThe_Click(object sender, EventArgs e)
        {
            // Same as the sheet delete; RightPartIndex may be -1 or another negative value.
            this.CtrlSenior?.Nesting?.DeleteOneNestPart(RightPartIndex);
        }

        private void right_Casing_DeleteChecked_Click(object sender, EventArgs e)
        {
            // Same back-to-front walk as the sheet version. With five parts and items 1 and 3
            // checked, deleting 3 first leaves item 1 at index 1. Going front to back would shift
            // item 3 down to index 2 after the first delete.
            for (int i = PartSources.Count - 1; i >= 0; i--)
                if (PartSources[i].Selected) this.CtrlSenior?.Nesting?.DeleteOneNestPart(i);
        }

        private void right_Casing_DeleteAll_Click(object sender, EventArgs e)
        {
            // Removes all parts, checked or not.
            this.CtrlSenior?.Nesting?.ClearParts();
        }

        /// <summary>
        /// Applies act to every item of the part list (Part) or the sheet list.
        /// </summary>
        internal void SelectChange(SetSeleTabCtrl n, Action<NestComInfos> act)
        {
            // Any value other than Part selects the sheet list. Both item types must be usable as
            // NestComInfos for the shared action.
            foreach (var x in n == SetSeleTabCtrl.Part ? (IEnumerable<NestComInfos>)PartSources : SheetSources) act(x);
        }

        private void right_Casing_Editlk_Click(object sender, EventArgs e)
        {
            // A missing or negative RightPartIndex makes ElementAtOrDefault return null, and that
            // null is passed on to SetShowModel.
            this.CtrlSenior?.Nesting.Document.ShowModel.SetShowModel(PartSources.ElementAtOrDefault(RightPartIndex)
                , eShowModel.SinglePartBoard);
        }

        private void right_Casing_SaveThe_Click(object sender, EventArgs e)
        {
            // Stops before the dialog when the right-click did not land on a card.
            if (RightPartIndex < 0)
                return;

            // An empty or null path means the dialog was cancelled, and nothing is saved.
            var path = MH.GetSaveFileDlgStr(LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存零件"), LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件") + "(*.nsp)|*.nsp", true);
            if (!string.IsNullOrEmpty(path))
                this.CtrlSenior?.Nesting.SaveNsp(path, new List<IOShapeBase>() { NestBtwnMdm.Convert2IOShape(PartSources.ElementAtOrDefault(RightPartIndex)) });
        }

        private void right_Casing_SaveBasemap_Click(object sender, EventArgs e)
        {
            // An empty base part is not saved and no dialog is shown.
            if (CtrlSenior.Nesting.Document.ShowModel.BasePart.Shapes.Count == 0) return;
            // BasePart is cast to xShape so the converter used for list items can write it as one
            // .nsp shape.
            var path = MH.GetSaveFileDlgStr(LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存底图"), LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.底图") + "(*.nsp)|*.nsp", true);
            if (!string.IsNullOrEmpty(path))
                this.CtrlSenior?.Nesting.SaveNsp(path, new List<IOShapeBase>() { NestBtwnMdm.Convert2IOShape((xShape)CtrlSenior.Nesting.Document.ShowModel.BasePart) });
        }

        private void right_Casing_Import_Click(object sender, EventArgs e)
        {
            // The filter offers all files, .nsp parts and .dxf. Each returned path is imported
            // separately, in the order the dialog returns them.
            foreach (var itemPath in MH.GetOpenFileDlgStr(LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.请选择文件"), "*.*|*.*|"
                + LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件") + "(*.nsp)|*.nsp|" + "*.dxf|*.dxf", true, false))
                this.CtrlSenior?.Nesting?.ImportParts(itemPath);
        }

        /// <summary>
        /// Saves only parts whose SurplusNum is not zero. With SurplusNum values 0, 2 and 5, two
        /// parts are written.
        /// </summary>
        private void right_Casing_SaveUpPart_Click(object sender, EventArgs e)
        {
            // The query is deferred, so Count() and the later Select each walk PartSources again.
            var parts = PartSources.Where(a => a.SurplusNum != 0);
            if (parts.Count() == 0)
                return;

            var path = MH.GetSaveFileDlgStr(LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存零件"), LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件") + "(*.nsp)|*.nsp", true);
            if (!string.IsNullOrEmpty(path))
                this.CtrlSenior?.Nesting.SaveNsp(path, parts.Select(b => NestBtwnMdm.Convert2IOShape(b)));
        }

        private void right_Board_Import_Click(object sender, EventArgs e)
        {
            // Only .nsp files are offered for sheets, and each chosen path goes to ImportSheet on
            // its own.
            foreach (var itemPath in MH.GetOpenFileDlgStr(LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.请选择文件")
                , LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.板材") + "(*.nsp)|*.nsp"
                , true, false))
                this.CtrlSenior?.Nesting?.ImportSheet(itemPath);
        }

        private void right_Board_Save_Click(object sender, EventArgs e)
        {
            // Writes every sheet in the list, checked or not; an empty list is not screened out
            // here.
            string path = MH.GetSaveFileDlgStr(LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存板材"), LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.板材") + "(*.nsp)|*.nsp", true);
            if (!string.IsNullOrEmpty(path))
                this.CtrlSenior?.Nesting.SaveNsp(path, SheetSources.Select(b => NestBtwnMdm.Convert2IOShape(b)));
        }

        private void layoutViewPart_CardClick(object sender, DevExpress.XtraGrid.Views.Layout.Events.CardClickEventArgs e)
        {
            // Only a left click changes the view. The card's row handle is used as the list index,
            // and a null item results when the handle is out of range.
            if (e.Button == MouseButtons.Left)
                this.CtrlSenior?.Nesting.Document.ShowModel.SetShowModel(this.PartSources.ElementAtOrDefault(e.RowHandle));
        }

        private void layoutViewSheet_CardClick(object sender, DevExpress.XtraGrid.Views.Layout.Events.CardClickEventArgs e)
        {
            // Sheets are shown in SinglePartBoard mode, unlike parts, which use SetShowModel's
            // default mode.
            if (e.Button == MouseButtons.Left)
                this.CtrlSenior?.Nesting.Document.ShowModel.SetShowModel(this.SheetSources.ElementAtOrDefault(e.RowHandle), eShowModel.SinglePartBoard);
        }

        #endregion
    }
}
