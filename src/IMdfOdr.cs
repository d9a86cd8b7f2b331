/*
 * Declares an internal interface whose only method returns a non-generic IList.
 */
using System.Collections;

namespace GridCtrlDev
{
    interface IMdfOdr
    {
        IList GetSrc();
    }
}
