/*
 * Picks the scroll bar a scroll call acts on: horizontal, vertical, a control, or both.
 */
namespace BelneLor.Common.Interop.User
{
    public enum SCROLLBARTYPE
    {
        SB_HORZ = 0,
        SB_VERT = 1,
        SB_CTL = 2,
        SB_BOTH = 3
    }
}
