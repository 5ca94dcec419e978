namespace QuaviTia.Payroll.UI.ExportDocuments.Interfaces
{
    /// <summary>
    /// The interface for the email wrapper class.
    /// </summary>
    public interface IEmailWrapper
    {
        /// <summary>
        /// Email address checked against other employees for duplicates.
        /// </summary>
        string EmailAddress { get; set; }
        bool HasDuplicateEmailAddress { get; set; }
    }
}
