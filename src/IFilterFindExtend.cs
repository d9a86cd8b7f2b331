/*
 * Sets up and clears the find panel of a grid view. initLclSearch keeps the panel shown, matches
 * by substring and searches only the columns named in propStr; clearLclFindStr empties the current
 * search text.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using FilterFind;

namespace GridCtrlDev
{
    internal static class IFilterFindExtend
    {
        internal static void initLclSearch(this IFilterFind filterFind,ColumnView Clv,string propStr)
        {
            Clv.OptionsFind.AlwaysVisible = true;
            Clv.OptionsFind.Condition = FilterCondition.Contains;
            Clv.OptionsFind.FindFilterColumns = propStr;
            Clv.OptionsFind.ShowFindButton = false;
            
        }
        internal static void clearLclFindStr(this IFilterFind filterFind,ColumnView Clv)
        {
            Clv.ClearFindFilter();
        }
    }
}
