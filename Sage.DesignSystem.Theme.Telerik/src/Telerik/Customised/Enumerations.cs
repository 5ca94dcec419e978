/*
 * Declares the option sets used by the customised Telerik styling: contrast, direction,
 * importance, selection mode, size, dark or light theme, and variant. Declaration order fixes each
 * member's underlying integer, starting at zero.
 */
namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised
{
    public enum ConstrastType
    {
        Standard,
        Strong,
    }

    public enum DirectionType
    {
        Horizontal,
        Vertical
    }

    public enum Importance
    {
        Primary,
        Secondary,
        Tertiary,
        Ai,
        Subtle,
    }

    public enum SelectionMode
    {
        Exclusive,
        Multiple
    }

    public enum Size
    {
        ExtraSmall,
        Small,
        Medium,
        Large,
        ExtraLarge
    }

    public enum Theme
    {
        Dark,
        Light
    }

    public enum Variant
    {
        Action,
        Neutral
    }
}
