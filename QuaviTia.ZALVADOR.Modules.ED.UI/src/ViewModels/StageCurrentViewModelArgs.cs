namespace ED.UI.ViewModels
{
    using System;
    using System.Collections.Generic;
    using ExportDocuments.AppServices.Interfaces;
    using ExportDocuments.AppServices.Interfaces.Enums;

    /// <summary>
    /// Args shared by the stages of the upload current payslips workflow: the employees to upload,
    /// the publish choice made on the first stage, and the email clashes resolved on the second.
    /// </summary>
    public class StageCurrentViewModelArgs : StageViewModelArgs
    {
        /// <summary>
        /// Gets or sets the references of the employees whose payslips are uploaded.
        /// </summary>
        public List<int> EmployeeNumbers { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a current employee in the upload shares an
        /// email address with another employee.
        /// </summary>
        public bool HasDuplicateEmailAddresses { get; set; }

        /// <summary>
        /// Gets a value indicating whether the email resolution stage is needed before the upload:
        /// only when duplicate email addresses were found.
        /// </summary>
        public bool ShowEmailResolution => HasDuplicateEmailAddresses;

        /// <summary>
        /// Gets or sets the employees whose email address was amended on the email resolution stage.
        /// </summary>
        public List<OnlineReportsEmployeeDTO> AmendedEmployees { get; set; }

        /// <summary>
        /// Gets or sets the clashing employees to take off the service, so that the employee
        /// keeping the address is the only one using it.
        /// </summary>
        public List<OnlineReportsEmployeeDTO> EmployeesToDelete { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the payslips are published as soon as they are
        /// uploaded.
        /// </summary>
        public bool PublishImmediately { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the payslips are published on <see cref="PublishDate"/>.
        /// </summary>
        public bool PublishOnSelectedDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the payslips are only uploaded, to be published
        /// from the online service.
        /// </summary>
        public bool UploadToOnlineServices { get; set; }

        /// <summary>
        /// Gets or sets the date the payslips are published on.
        /// </summary>
        public DateTime? PublishDate { get; set; }

        /// <summary>
        /// Gets the publish choice: now, later (on the selected date), or none for an upload only.
        /// </summary>
        public ExportDocumentPublishStatus? PublishStatus
        {
            get
            {
                if (PublishImmediately)
                {
                    return ExportDocumentPublishStatus.PublishNow;
                }

                if (PublishOnSelectedDate)
                {
                    return ExportDocumentPublishStatus.PublishLater;
                }

                return null;
            }
        }
    }
}
