/*
 * Plain size carrier: width, height, and whether the window may resize.
 */
using LanbeLix.Browser.Interfaces;

namespace lanbeLix
{
    public class WindowSize : IWindowSize
    {
        public int Height { get; set; }
        public int Width { get; set; }
        public bool CanResize { get; set; }
    }
}
