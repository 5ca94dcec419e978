using QuaviTia.Payroll.UI.ExportDocuments.Wrappers;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;

namespace QuaviTia.Payroll.UI.ExportDocuments.Interfaces
{
    /// <summary>
    /// Encapsulates the logic required to publish the online payslips.
    /// </summary>
    public interface IPayslipPublishService
    {
        /// <summary>
        /// The list of employees used to determine the payslips that
        /// need to be published.
        /// </summary>
        ObservableCollection<PayslipsSummaryWrapper> Employees { get; set; }

        /// <summary>
        /// The date to publish the payslips.
        /// </summary>
        DateTime SelectedPublishDate { get; set; }

        /// <summary>
        /// A boolean value representing if the mode
        /// for PublishType is by Immediately or not.
        /// </summary>
        bool IsPublishImmediatelySelected { get; set; }

        /// <summary>
        /// The Sage HR Portal URL the published documents appear in.
        /// </summary>
        string SageHrPortalUrl { get; set; }

        /// <summary>
        /// The Token used to authenticate with the Sage HR Portal URL.
        /// </summary>
        string Token { get; set; }

        /// <summary>
        /// Publishes the payslips for the employees to the Sage
        /// HR Portal URL.
        /// </summary>
        /// <param name="progress">Optional param for providing detail on the progress.</param>
        /// <param name="owner">Optional param for the window owner.</param>
        /// <param name="onComplete">OPtional param for the call to run when complete.</param>
        Task PublishPayslipsAsync(IProgress<string> progress = default, Window owner = default, Action onComplete = default);
    }
}
