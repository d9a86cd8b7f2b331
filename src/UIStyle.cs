/*
 * Declares a public enum of two UI styles, Normal (0) and Dark (1).
 */
namespace GridCtrlDev
{
    public enum UIStyle
    {
        Normal,
        Dark,
    }
}
