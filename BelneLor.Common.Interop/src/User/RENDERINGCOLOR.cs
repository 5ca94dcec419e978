/*
 * Theme color property identifiers, numbered one after another from 3801 to 3823. They are passed
 * as the property id when reading a color from a visual style.
 */
namespace BelneLor.Common.Interop.User
{
    public enum RENDERINGCOLOR : uint
    {
        TMT_BORDERCOLOR = 3801,
        TMT_FILLCOLOR = 3802,
        TMT_TEXTCOLOR = 3803,
        TMT_EDGELIGHTCOLOR = 3804,
        TMT_EDGEHIGHLIGHTCOLOR = 3805,
        TMT_EDGESHADOWCOLOR = 3806,
        TMT_EDGEDKSHADOWCOLOR = 3807,
        TMT_EDGEFILLCOLOR = 3808,
        TMT_TRANSPARENTCOLOR = 3809,
        /// <summary>
        /// The five gradient stops run in order from 3810 to 3814, so stop n is 3809 + n; for
        /// example, stop 3 is 3812.
        /// </summary>
        TMT_GRADIENTCOLOR1 = 3810,
        TMT_GRADIENTCOLOR2 = 3811,
        TMT_GRADIENTCOLOR3 = 3812,
        TMT_GRADIENTCOLOR4 = 3813,
        TMT_GRADIENTCOLOR5 = 3814,
        TMT_SHADOWCOLOR = 3815,
        TMT_GLOWCOLOR = 3816,
        TMT_TEXTBORDERCOLOR = 3817,
        TMT_TEXTSHADOWCOLOR = 3818,
        TMT_GLYPHTEXTCOLOR = 3819,
        TMT_GLYPHTRANSPARENTCOLOR = 3820,
        TMT_FILLCOLORHINT = 3821,
        TMT_BORDERCOLORHINT = 3822,
        TMT_ACCENTCOLORHINT = 3823
    }
}
