using System.Drawing;

namespace BelneLor.Common.Interop.User
{
    /// <summary>
    /// Native RECT: edges in pixels, right and bottom exclusive.
    /// </summary>
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public static explicit operator Rectangle(RECT rect)
        {
            return Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom);
        }
    }
}
