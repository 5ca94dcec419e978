/*
 * Holds a window's height, width and whether the user may resize it.
 */
namespace LanbeLix.Browser.Interfaces
{
    public interface IWindowSize
    {
        int Height { get; set; }
        int Width { get; set; }
        bool CanResize { get; set; }
    }
}
