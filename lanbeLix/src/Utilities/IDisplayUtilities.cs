/*
 * Lets callers validate and compute window placement against the screens.
 */
using System;
using System.Drawing;

namespace lanbeLix.Utilities
{
    public interface IDisplayUtilities
    {
        bool CheckLocationIsValid(Point windowLocation);
        Rectangle GetDefaultWindowSettings(IntPtr parent, int minWidth);
    }
}
