/*
 * Declares a public enum of three options, Part, Sheet and EmptySheet, valued 0 to 2.
 */
namespace GridCtrlDev
{
    public enum SetSeleTabCtrl
    {
        Part,
        Sheet,
        EmptySheet
    }
}
