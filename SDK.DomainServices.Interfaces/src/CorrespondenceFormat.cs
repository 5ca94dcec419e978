using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Indicates whether paper and/or electronic correspondence is required.
    /// </summary>
    [DefaultValue(CorrespondenceFormat.Print)]
    public enum CorrespondenceFormat
    {

        /// <summary>
        /// Paper correspondence is required
        /// </summary>
        [Description("Print")]
        Print
        ,

        /// <summary>
        /// Electronic correspondence is required 
        /// </summary>
        [Description("Email")]
        Email,
        [Description("Print")]
        Letter = Print

    }
}
