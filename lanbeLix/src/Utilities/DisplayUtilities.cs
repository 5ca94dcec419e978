/*
 * Supplies screen geometry for launchpad windows through IDisplayUtilities. It tests whether a
 * point falls in any screen's working area, and it computes a default rectangle docked to the
 * right edge of the parent window's screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lanbeLix.Utilities;

namespace lanbeLix.Utilities
{
    internal class DisplayUtilities : IDisplayUtilities
    {
        public bool CheckLocationIsValid(Point windowLocation)
        {
            foreach (var s in Screen.AllScreens)
            {
                var desktop = s.WorkingArea;

                // Bounds are inclusive on all four sides, so a point exactly at WorkingArea.Right
                // or Bottom still counts as on screen.
                if (windowLocation.X >= desktop.Left && windowLocation.X <= desktop.Right
                                                     && windowLocation.Y >= desktop.Top 
                                                     && windowLocation.Y <= desktop.Bottom)
                {
                    return true;
                }
            }

            return false;
        }

        public Rectangle GetDefaultWindowSettings(IntPtr parent, int minWidth)
        {
            // A zero handle means no parent, so the primary screen is used.
            var win = parent == IntPtr.Zero ? Screen.PrimaryScreen : Screen.FromHandle(parent);

            if (win != null)
            {
                // Example: a 1920×1040 working area at the origin with minWidth 400 gives width
                // 480. The window's left edge is 1920−480 = 1440, so the result is Rectangle(1440,
                // 0, 480, 1040).
                var width = (int)(win.WorkingArea.Width * .25);
                width = minWidth > width ? minWidth : width;

                // y holds the horizontal left edge and x the top. They are passed to Rectangle in
                // that order.
                var y = win.WorkingArea.Right - width;
                var x = win.WorkingArea.Top;

                return new Rectangle(y, x, width, win.WorkingArea.Height);
            }

            // An empty rectangle (all zeros) is returned when no screen is found.
            return new Rectangle();
        }
    }
}
