namespace SPS.UI.ViewModels
{
    using System;

    /// <summary>
    /// The sections of a message alert that are shown; they combine.
    /// </summary>
    [Flags]
    public enum VisibleSections
    {
        None = 0,
        First = 1,
        Second = 2,
        Third = 4
    }
}
