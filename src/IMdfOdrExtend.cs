/*
 * Reorders the list returned by GetSrc in place: one method swaps two entries, and two others move
 * one entry to the front or the back while keeping the relative order of the rest.
 */
using System.Windows.Forms;
using emcam2;

namespace GridCtrlDev
{
    /// <summary>
    /// 修改排序
    /// </summary>
    internal static class IMdfOdrExtend
    {
        internal static bool Swap(this IMdfOdr orderItem,int index1,int index2)
        {
            // Equal indexes leave the list untouched and return false.
            if(index1==index2) return false;

            var list = orderItem.GetSrc();

            var item = list[index1];
            list[index1] = list[index2];
            list[index2] = item;
            return true;
        }
        internal static void MoveOneToFirst(this IMdfOdr orderItem, int idx)
        {
            if(idx == 0) return;
            var list = orderItem.GetSrc();
            var data = list[idx];
            // Entries before idx each move up one place; for [A,B,C,D] with idx 2 the result is
            // [C,A,B,D].
            for (int i = idx; i >= 1; i--)
            {
                list[i] = list[i - 1];
            }
            list[0] = data;
        }
        internal static void MoveOneToLast(this IMdfOdr orderItem, int idx)
        {
            var list = orderItem.GetSrc();
            if(idx == list.Count - 1) return;
            var data = list[idx];
            // Entries after idx each move down one place; for [A,B,C,D] with idx 1 the result is
            // [A,C,D,B].
            for (int i = idx; i <= list.Count - 2; i++)
            {
                list[i] = list[i + 1];
            }
            list[list.Count - 1] = data;
        }
    }
}
