/*
 * Holds a native point's x and y in pixels and converts it explicitly to a System.Drawing Point.
 */
using System.Drawing;

namespace BelneLor.Common.Interop.User
{
    /// <summary>
    /// Native POINT in pixels.
    /// </summary>
    public struct POINT
    {
        public int x;
        public int y;

        public static explicit operator Point(POINT point)
        {
            return new Point(point.x, point.y);
        }
    }
}
