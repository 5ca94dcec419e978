namespace BelneLor.Common.Interop.User
{
    /// <summary>
    /// Codes are negative numbers stored as unsigned, for example NM_CLICK is 0u - 2u = 0xFFFFFFFE;
    /// the values 9 to 11 are not defined here.
    /// </summary>
    public enum NOTIFICATION : uint
    {
        NM_FIRST = unchecked(0u - 0u),
        NM_OUTOFMEMORY = unchecked(0u - 1u),
        NM_CLICK = unchecked(0u - 2u),
        NM_DBLCLK = unchecked(0u - 3u),
        NM_RETURN = unchecked(0u - 4u),
        NM_RCLICK = unchecked(0u - 5u),
        NM_RDBLCLK = unchecked(0u - 6u),
        NM_SETFOCUS = unchecked(0u - 7u),
        NM_KILLFOCUS = unchecked(0u - 8u),
        NM_CUSTOMDRAW = unchecked(0u - 12u),
        NM_HOVER = unchecked(0u - 13u),
        NM_NCHITTEST = unchecked(0u - 14u),
        NM_KEYDOWN = unchecked(0u - 15u),
        NM_RELEASEDCAPTURE = unchecked(0u - 16u),
        NM_SETCURSOR = unchecked(0u - 17u),
        NM_CHAR = unchecked(0u - 18u),
        NM_TOOLTIPSCREATED = unchecked(0u - 19u),
        NM_LDOWN = unchecked(0u - 20u),
        NM_RDOWN = unchecked(0u - 21u),
        NM_THEMECHANGED = unchecked(0u - 22u)
    }
}
