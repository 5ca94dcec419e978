namespace Common.UI.CustomControls
{
    /// <summary>
    /// The Pointer direction Enumeration.
    /// </summary>
    public enum PointerDirectionEnum
    {
        /// <summary>
        /// Tha pointer is pointing up
        /// </summary>
        Up,

        /// <summary>
        /// The pointer is pointing down
        /// </summary>
        Down
    }
}
