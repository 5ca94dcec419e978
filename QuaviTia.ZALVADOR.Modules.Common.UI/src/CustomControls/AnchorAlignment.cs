namespace Common.UI.CustomControls
{
    /// <summary>
    /// The Anchor Alignment Enumeration.
    /// </summary>
    public enum AnchorAlignment
    {
        /// <summary>
        /// Position the pointer at the Top Left of the control
        /// </summary>
        TopLeft,

        /// <summary>
        /// Position the pointer at the Top Center of the control
        /// </summary>
        TopCenter,

        /// <summary>
        /// Position the pointer at the Top Right of the control
        /// </summary>
        TopRight,

        /// <summary>
        /// Position the pointer at the Right Top of the control
        /// </summary>
        RightTop,

        /// <summary>
        /// Position the pointer at the Right Center of the control
        /// </summary>
        RightCenter,

        /// <summary>
        /// Position the pointer at the Right Bottom of the control
        /// </summary>
        RightBottom,

        /// <summary>
        /// Position the pointer at the Bottom Right of the control
        /// </summary>
        BottomRight,

        /// <summary>
        /// Position the pointer at the Bottom Center of the control
        /// </summary>
        BottomCenter,

        /// <summary>
        /// Position the pointer at the Bottom Left of the control
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Position the pointer at the Left Buttom of the control
        /// </summary>
        LeftBottom,

        /// <summary>
        /// Position the pointer at the Left Center of the control
        /// </summary>
        LeftCenter,

        /// <summary>
        /// Position the pointer at the Left Top of the control
        /// </summary>
        LeftTop
    }
}
