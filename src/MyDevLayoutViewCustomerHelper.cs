/*
 * Adds behaviour to DevExpress grid controls and views through event handlers. DragDropSort lets a
 * Nesting.DragItem dropped on the grid move one entry of its binding list, using GetSrcIdx to turn
 * the drop point into a target index. Other methods color card or cell text red when a predicate
 * holds, fill a read-only unbound column from a delegate, make the mouse wheel scroll a
 * column-mode layout view, and commit check box edits right away. Each method only attaches
 * handlers or sets options, so every call adds further handlers to the control it is given.
 */
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using System.Drawing;
using System.Linq;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using emcam2;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.Data.Filtering;
using DevExpress.Utils;

namespace GridCtrlDev
{
    /// <summary>
    /// 客户化使用到的扩展功能
    /// </summary>
    public class MyDevLayoutViewCustomerHelper
    {
        /// <summary>
        /// 获取当前左键按下时的源数据下标
        /// </summary>
        /// <param name="bv"></param>
        /// <param name="point"></param>
        /// <param name="mdyList"></param>
        /// <returns></returns>
        int GetSrcIdx(BaseView bv, Point point, IBindingList mdyList)
        {            
            // A hit outside any card or data row gives -1, and a hit with a negative row handle is
            // treated as the last list entry.
            LayoutView objLayout = bv as LayoutView;
            if (objLayout != null)
            {
                LayoutViewHitInfo hit = objLayout.CalcHitInfo(point);
                if (!hit.InCard) return -1;
                return hit.RowHandle < 0 ?
                    mdyList.Count - 1 :
                    objLayout.GetDataSourceRowIndex(hit.RowHandle);

            }
            else if (bv is AdvBandedGridView objBand)
            {                
                var hit = objBand.CalcHitInfo(point);
                if (!hit.InDataRow) return -1;
                return hit.RowHandle < 0 ?
                    mdyList.Count - 1 :
                    objBand.GetDataSourceRowIndex(hit.RowHandle);
            }
            return -1;
        }

        /// <summary>
        /// 拖拽和排序功能
        /// </summary>
        /// <param name="gridControl"></param>
        public void DragDropSort(GridControl gridControl)
        {
            gridControl.AllowDrop = true;
            //DragDrop
            gridControl.DragDrop += (sender, e) =>
            {
                // Drops that carry no Nesting.DragItem are ignored.
                if (!e.Data.GetDataPresent(typeof(Nesting.DragItem))) return;
                var dragItem = e.Data.GetData(typeof(Nesting.DragItem)) as Nesting.DragItem;
                if (dragItem == null) return;

                var bindingList = dragItem.BindingList;
                var dragIndex = dragItem.DragIndex;

                //[数据合法性检验]
                if (dragIndex < 0 || dragIndex > bindingList.Count - 1) return;

                GridControl myGrid = sender as GridControl;
                BaseView bv = myGrid.MainView;
                Point point = myGrid.PointToClient(new Point(e.X, e.Y));
                //**若不处在有效区域，则不进行任何操作
                int dstIdx = GetSrcIdx(bv, point, bindingList);
                // Drops outside a card or data row change nothing.
                if (dstIdx < 0) return;
                //***处理LayoutView的特别情况
                int visibleRecordIndex = -1;
                LayoutView layoutView = bv as LayoutView;
                if (layoutView != null)
                {
                    // The card scroll position is saved here and restored after the list change.
                    visibleRecordIndex = layoutView.VisibleRecordIndex;
                }

                //***修改数据源
                if (dragIndex != dstIdx)
                {
                    myGrid.BeginUpdate();
                    var draggedItem = bindingList[dragIndex];
                    // Inserting after the target and then removing the original puts the dragged
                    // item just after the target. With [A,B,C,D,E], dragging index 1 to 3 gives
                    // [A,B,C,D,B,E] and then [A,C,D,B,E]; dragging index 3 to 1 gives
                    // [A,B,D,C,D,E], and since the original copy moved to index 4, removing there
                    // gives [A,B,D,C,E].
                    bindingList.Insert(dstIdx + 1, draggedItem);
                    if (dragIndex < dstIdx) bindingList.RemoveAt(dragIndex);
                    else bindingList.RemoveAt(dragIndex + 1);
                    myGrid.EndUpdate();
                }
                else return;
                //***恢复LayoutView的原来位置
                if (layoutView != null && visibleRecordIndex >= 0)
                {
                    layoutView.VisibleRecordIndex = visibleRecordIndex;
                }
            };

            //[DragOver事件]
            gridControl.DragOver += (sender, e) => e.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// 自定义单元格前景色(满足条件时标红)
        /// </summary>
        /// <param name="SelectedLayoutView"></param>
        public void SpecialShowCell(ColumnView SelectedLayoutView, Func<RowCellCustomDrawEventArgs, bool> func)
        {
            if (SelectedLayoutView is LayoutView layoutView)
            {
                layoutView.CustomDrawCardFieldCaption += (s, e) =>
                {
                    // Black is set when the predicate fails so that text is reset in both cases
                    // rather than only turned red.
                    e.Appearance.ForeColor = func(e) ? Color.Red : Color.Black;
                };
                layoutView.CustomDrawCardFieldValue += (s, e) =>
                {
                    e.Appearance.ForeColor = func(e) ? Color.Red : Color.Black;
                };
            }
            else if (SelectedLayoutView is AdvBandedGridView advBandedGridView)
            {
                advBandedGridView.CustomDrawCell += (s, e) =>
                   {
                       e.Appearance.ForeColor = func(e) ? Color.Red : Color.Black;
                   };
            }
        }
        /// <summary>
        /// 非绑定列cell单元格内容
        /// </summary>
        public void UnboundCell<T>(ColumnView SeleLayoutView, GridColumn column, Func<T, string> getStr) where T : class
        {
            column.UnboundType = UnboundColumnType.String;
            // A new GUID as field name gives each unbound column its own name, so the handler
            // below matches only this column even if several are set up on the same view.
            var colStr = Guid.NewGuid().ToString();
            column.FieldName = colStr;
            SeleLayoutView.CustomUnboundColumnData += (s, e) =>
            {
                // Only reads are answered; the column is made read-only below, so no values are
                // written back.
                if (e.Column == (s as ColumnView).Columns[colStr])
                    if (e.IsGetData) e.Value = getStr(e.Row as T);
            };
            column.OptionsColumn.AllowEdit = false;
            column.OptionsColumn.AllowFocus = false;
            column.OptionsColumn.ReadOnly = true;
        }

        /// <summary>
        /// 滚轮换行
        /// </summary>
        /// <param name="SelectedLayoutView"></param>
        public void ScrollHelp(LayoutView SelectedLayoutView)
        {

            // Column mode with a vertical scroll bar gives the view the scroll bar that the wheel
            // handler below moves.
            SelectedLayoutView.OptionsView.ViewMode = LayoutViewMode.Column;
            SelectedLayoutView.OptionsMultiRecordMode.MultiRowScrollBarOrientation = ScrollBarOrientation.Vertical;
            SelectedLayoutView.MouseWheel += (sender, e) =>
            {
                LayoutView view = (LayoutView)sender;
                VCrkScrollBar vBar = view.GridControl.Controls.OfType<VCrkScrollBar>().FirstOrDefault();
                if (vBar == null)
                {
                    return;
                }

                // Wheel up (positive Delta) lowers the value by one SmallChange and wheel down
                // raises it; values outside Minimum up to Maximum are skipped, so the bar stops at
                // its ends.
                int newBarValue = vBar.Value - vBar.SmallChange * Math.Sign(e.Delta);
                if (newBarValue >= vBar.Minimum && newBarValue < vBar.Maximum)
                {
                    vBar.Value = newBarValue;
                }

                ((DXMouseEventArgs)e).Handled = true;
            };
        }
        /// <summary>
        /// 优化下RepositoryItemCheckEdit控件
        /// </summary>
        public void checkEditOpti(LayoutView SeleLayoutView)
        {
            foreach (LayoutViewColumn objCol in SeleLayoutView.Columns)
            {
                var myCheck = objCol.ColumnEdit as RepositoryItemCheckEdit;
                if (myCheck != null)
                {
                    myCheck.CheckedChanged += (s, e) =>
                    {
                        // The row is updated and the editor closed only when the check box value
                        // was accepted into the row.
                        if (SeleLayoutView.PostEditor())
                        {
                            SeleLayoutView.UpdateCurrentRow();
                            SeleLayoutView.CloseEditor();
                        }
                    };
                }
            }
        }
    }
}
