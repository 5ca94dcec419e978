/*
 * Builds a new Mailbox on every call. The settings passed in, together with the repository and
 * application data provider held since construction, make an OutgoingFormData, which goes with the
 * notification handler into the mailbox.
 */
using ESubs.Model;
using ESubs.Model.Interfaces.Mailbox;
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    public interface IMailBoxFactory
    {
        IMailbox CreateMailbox(SubmissionSettings submissionSettings);
    }

    /// <summary>
    /// Opens the employer's mailbox at the tax authority with the submission settings' gateway
    /// sign-in, the company's held notices and the payroll's notice actions.
    /// </summary>
    public class MailBoxFactory : IMailBoxFactory
    {
        private readonly IMailItemRepository _mailItemRepository;
        private readonly SageApplicationDataProvider _sageApplicationDataProvider;
        private readonly MailItemNotificationHandler _mailItemNotificationHandler;

        public MailBoxFactory(IMailItemRepository mailItemRepository, SageApplicationDataProvider sageApplicationDataProvider,
            MailItemNotificationHandler mailItemNotificationHandler)
        {
            _mailItemRepository = mailItemRepository;
            _sageApplicationDataProvider = sageApplicationDataProvider;
            _mailItemNotificationHandler = mailItemNotificationHandler;
        }

        public IMailbox CreateMailbox(SubmissionSettings submissionSettings)
        {
            // Nothing is kept between calls, so each mailbox uses the settings it was given. The
            // repository, provider and handler instances are shared by every mailbox this factory
            // builds.
            var formData = new OutgoingFormData(submissionSettings, _mailItemRepository, _sageApplicationDataProvider);
            return new Mailbox(formData, _mailItemNotificationHandler);
        }
    }
}
