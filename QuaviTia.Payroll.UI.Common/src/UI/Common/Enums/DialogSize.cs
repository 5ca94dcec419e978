using System.Windows;

namespace QuaviTia.Payroll.UI.Common.Enums
{
    /// <summary>
    /// Sizes of dialog available and their widths
    /// </summary>
    public enum DialogSize
    {
        /// <summary>
        /// The width of the dialog will be 300
        /// </summary>
        ExtraSmall = 300,

        /// <summary>
        /// The width of the dialog will be 380
        /// </summary>
        Small = 380,

        /// <summary>
        /// The width of the dialog will be 540
        /// </summary>
        MediumSmall = 540,

        /// <summary>
        /// The width of the dialog will be 750
        /// </summary>
        Medium = 750,

        /// <summary>
        /// The width of the dialog will be 850
        /// </summary>
        MediumLarge = 850,

        /// <summary>
        /// The width of the dialog will be 960
        /// </summary>
        Large = 960,

        /// <summary>
        /// The width of the dialog will be 1080
        /// </summary>
        ExtraLarge = 1080,

        // Other names that callers give to the sizes above (by their width).
        Normal = Small,
        Wide = Medium,
        small380 = Small,
        Custom380 = Small,
        Standard540 = MediumSmall,
        large960 = Large,
        Custom960 = Large,
        medium1080 = ExtraLarge,
        A3 = ExtraLarge,
        AboveLarge = ExtraLarge,
        Jumbo = ExtraLarge
    }
}
