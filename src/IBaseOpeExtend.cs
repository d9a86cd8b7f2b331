/*
 * Extension helpers for grid views that show NestComInfos rows, working with either a LayoutView
 * (cards) or an AdvBandedGridView (banded rows). The hit-test helpers turn a point into hit info
 * or a row handle, and GetSrcIdx turns that hit info into a data source index. The remaining
 * helpers bind a dictionary to a lookup editor, apply an action to each row, or delete rows chosen
 * by a predicate. None of them keep state of their own; each reads or changes the view it is
 * given.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using emcam2;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace GridCtrlDev
{
    /// <summary>
    /// 基操
    /// </summary>
    internal static class IBaseOpeExtend
    {
        internal static int GetSrcIdx(this IBaseOpe baseOpe, BaseHitInfo downHitInfo)
        {
            // Row handles follow the view's sort and filter order, so the handle is mapped back to
            // the position in the underlying list; any other hit info type yields -1.
            if (downHitInfo is LayoutViewHitInfo layoutHitInfo)
                return layoutHitInfo.View.GetDataSourceRowIndex(layoutHitInfo.RowHandle);
            if (downHitInfo is BandedGridHitInfo bandedGridHitInfo)
                return bandedGridHitInfo.View.GetDataSourceRowIndex(bandedGridHitInfo.RowHandle);
            return -1;
        }
        /// <summary>
        /// 和上一个功能没什么不同，就是进行了UI编程_泛化的编程方式
        /// </summary>
        /// <param name="columnView"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        internal static BaseHitInfo GetHitInfo(this IBaseOpe baseOpe, ColumnView columnView, Point point)
        {
            // A hit is returned only when it lands inside a card or data row; points elsewhere,
            // and view types other than these two, give null.
            LayoutView objLayout = columnView as LayoutView;
            if (objLayout != null)
            {
                LayoutViewHitInfo hit = objLayout.CalcHitInfo(point);
                if (hit.InCard) return hit;
            }
            else if (columnView is AdvBandedGridView objBand)
            {
                var hit = objBand.CalcHitInfo(point);
                if (hit.InDataRow) return hit;
            }
            return null;
        }
        /// <summary>
        /// 同上，极致的泛型编程...(实际上是C#全新的语法糖编程方式实现了泛型算法)
        /// 复合类型BaseHitInfo和下标值
        /// </summary>
        /// <param name="columnView"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        internal static Tuple<BaseHitInfo, int> GetHitInfo2(this IBaseOpe baseOpe, ColumnView columnView, Point point)
        {
            // Unlike GetHitInfo, the hit info is returned even outside a card or data row, paired
            // with the row handle (not the data source index) or -1; other view types give null
            // instead of a tuple.
            LayoutView objLayout = columnView as LayoutView;
            if (objLayout != null)
            {
                LayoutViewHitInfo hit = objLayout.CalcHitInfo(point);
                return Tuple.Create(hit as BaseHitInfo, hit.InCard ? hit.RowHandle : -1);
            }
            else if (columnView is AdvBandedGridView objBand)
            {
                var hit = objBand.CalcHitInfo(point);
                return Tuple.Create(hit as BaseHitInfo, hit.InDataRow ? hit.RowHandle : -1);
            }
            return null;
        }
        internal static void InitLookUpEditEnum<T>(this IBaseOpe baseOpe, ColumnView View
            , RepositoryItemLookUpEdit repositoryItemLookUpEdit, IEnumerable<T> items, Func<T, string> transStr)
        {
            // The old source is detached before the new dictionary is assigned.
            repositoryItemLookUpEdit.DataSource = null;
            // Each item becomes a key and its text the value, so duplicate items make ToDictionary
            // throw.
            var textByItem = items.ToDictionary(a => a, a => transStr(a));
            repositoryItemLookUpEdit.DataSource = textByItem;
            // The dictionary is bound as KeyValuePair entries, whose Value property holds the text
            // and Key the item.
            repositoryItemLookUpEdit.DisplayMember = "Value";
            repositoryItemLookUpEdit.ValueMember = "Key";
            repositoryItemLookUpEdit.ShowFooter = false;
            // The drop-down is sized to show every entry at once.
            repositoryItemLookUpEdit.DropDownRows = textByItem.Count;
            repositoryItemLookUpEdit.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
            // Posting the editor and updating the row writes the chosen value into the row as soon
            // as it changes, not only when the editor closes.
            repositoryItemLookUpEdit.EditValueChanged += (s, e) =>
            {
                View.PostEditor();
                View.UpdateCurrentRow();
            };
        }
        /// <summary>
        /// 修改部分的选中状态
        /// </summary>
        /// <param name="baseOpe"></param>
        /// <param name="Clv"></param>
        /// <param name="act"></param>
        internal static void SelectChange(this IBaseOpe baseOpe, ColumnView Clv, Action<NestComInfos> act)
        {
            if (Clv != null)
            {
                // Rows whose object is not a NestComInfos are skipped.
                for (int i = 0; i < Clv.RowCount; i++)
                {
                    var obj = Clv.GetRow(i);
                    if (obj is NestComInfos inf) act(inf);
                }
            }
        }
        /// <summary>
        /// 删除部分需要上层实现
        /// </summary>
        /// <param name="baseOpe"></param>
        /// <param name="Clv"></param>
        /// <param name="ToDeleFunc"></param>
        internal static void DeleteItem(this IBaseOpe baseOpe,ColumnView Clv, Func<NestComInfos, bool> ToDeleFunc)
        {
            if (Clv != null)
            {
                // Walking from the last row down keeps the indexes of rows not yet visited
                // unchanged when a row is deleted.
                for (int i = Clv.RowCount - 1; i >= 0; i--)
                {
                    if (ToDeleFunc(Clv.GetRow(i) as NestComInfos)) Clv.DeleteRow(i);
                }
            }
        }
    }
}
