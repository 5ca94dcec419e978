using System.ComponentModel;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// The members start at 1, so the default value 0 is neither Pending nor Published.
    /// </summary>
    public enum ExportDocumentPublishStatus
    {
        [Description("Pending")]
        PENDING = 1,

        [Description("Published")]
        PUBLISHED = 2,

        // The names the upload handlers, profiles and repositories give the two states: a
        // document not yet shown to the employee (being prepared, awaiting its update or its
        // publish date) is Pending; one shown at once is Published.
        Pending = PENDING,
        NotPublished = PENDING,
        unpublished = PENDING,
        UpdatePending = PENDING,
        InPreparation = PENDING,
        scheduled = PENDING,
        PublishOnDate = PENDING,
        Published = PUBLISHED,
        PublishImmediately = PUBLISHED
    }
}
