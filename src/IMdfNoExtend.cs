/*
 * Changes the TotalNum count of nesting parts in bulk. The dialog method asks the user for a
 * strategy and an amount, and its outputs are then meant to be passed to ModifyNestComInfosNo,
 * which applies the same change to every part.
 */
using emcam2;
using emcam2.UserForm;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GridCtrlDev
{
    /// <summary>
    /// 关于修改编号的排序函数
    /// </summary>
    internal static class IMdfNoExtend
    {
        internal static bool ModifyNestComInfosNoDialog(this IMdfNo mdfNo, out MdfyNumSty mdfyStrategy, out int nElement)
        {
            // The form's choices are read before it is disposed; they are copied to the outputs
            // even when the dialog is cancelled, so callers should check the return value.
            Form_MdfyPartNo myFormMPN = new Form_MdfyPartNo() { StartPosition = FormStartPosition.CenterParent };
            var accepted = (myFormMPN.ShowDialog() == DialogResult.OK);
            mdfyStrategy = myFormMPN.mdfyStrategy;
            nElement = myFormMPN.nElement;
            myFormMPN.Dispose();
            return accepted;
        }
        internal static void ModifyNestComInfosNo(this IMdfNo mdfNo, IEnumerable<NestComInfos> nestParts, MdfyNumSty mdfyStrategy, int nElement)
        {
            // A negative amount or a null collection leaves all counts unchanged.
            if (nElement < 0) return;
            if (nestParts == null) return;
            switch (mdfyStrategy)
            {
                case MdfyNumSty.Plus:
                    foreach (var info in nestParts) info.TotalNum += (uint)nElement;
                    break;
                case MdfyNumSty.Minus:
                    foreach (var info in nestParts)
                    {
                        // Subtraction stops at zero: a count of 3 minus 5 becomes 0, while 10
                        // minus 5 becomes 5.
                        if (info.TotalNum < nElement) info.TotalNum = 0;
                        else info.TotalNum -= (uint)nElement;
                    }
                    break;
                case MdfyNumSty.Times:
                    foreach (var info in nestParts) info.TotalNum *= (uint)nElement;
                    break;
                case MdfyNumSty.Divide:
                    // A divisor of zero leaves the counts untouched; otherwise division rounds
                    // down, so 7 divided by 2 gives 3.
                    if (nElement == 0) return;
                    foreach (var info in nestParts) info.TotalNum = (uint)(info.TotalNum / nElement);
                    break;
                case MdfyNumSty.Set:
                    foreach (var info in nestParts) info.TotalNum = (uint)nElement;
                    break;
                default:
                    break;
            }
        }
    }
}
