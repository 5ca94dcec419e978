/*
 * Acts as a registry that the submission component queries with an interface name: Provides says
 * whether a name is supported, and GetProvider returns the object that implements it. The
 * constructor builds the employer, credentials and options providers once, all from the same
 * SubmissionSettings reference, and it keeps the application data provider it is given. The
 * MailItemProvider is also built once, so its loaded list and iteration index carry over between
 * GetProvider calls. A new MailItemStateHandler, by contrast, is created for each request.
 */
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    /// <summary>
    /// Represents the class for outgoing data.
    /// </summary>
    public class OutgoingFormData : IOutgoingFormData
    {
        /// <summary>
        /// Kept so that GetProvider can build a MailItemStateHandler over the same repository that
        /// the mail-item provider reads.
        /// </summary>
        private readonly IMailItemRepository _mailItemRepository;
        /// <summary>
        /// A single instance lives as long as this object. A caller that fetches it again continues
        /// the same iteration rather than starting a new one.
        /// </summary>
        private readonly MailItemProvider _incomingFormCategoryStateDataProvider1;
        private readonly SageApplicationDataProvider _sageApplicationDataProvider;
        private readonly SubmissionOptionsDataProvider _submissionOptionsDataProvider;
        /// <summary>
        /// Typed only as the marker interface, so Provides has to use is checks to learn which
        /// specific interfaces the instance implements.
        /// </summary>
        private IOutgoingFormDataProvider _submissionCredentialsDataProvider;
        private IOutgoingFormDataProvider _employerDataProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="OutgoingFormData"/> class.
        /// </summary>
        /// <param name="submissionSettings">
        /// The submission settings.
        /// </param>
        /// <param name="mailItemRepository">
        /// An instance of <see cref="IMailItemRepository">IMailItemRepository</see>.
        /// </param>
        /// <param name="sageApplicationDataProvider">
        /// The class containing information about this instance of the Sage application.
        /// </param>
        public OutgoingFormData(
            SubmissionSettings submissionSettings,
            IMailItemRepository mailItemRepository,
            SageApplicationDataProvider sageApplicationDataProvider)
        {
            _mailItemRepository = mailItemRepository;
            _sageApplicationDataProvider = sageApplicationDataProvider;
            _incomingFormCategoryStateDataProvider1 = new MailItemProvider(_mailItemRepository);
            // Creates both the employer provider and the credentials provider from this settings
            // reference. Each of them falls back to a default settings object if the reference is
            // null.
            SetEmployerDataProvider(submissionSettings);
            // The options provider computes its logging path from the application data provider
            // here, in its constructor. If that provider is null, the logging path stays null.
            _submissionOptionsDataProvider = new SubmissionOptionsDataProvider(submissionSettings,
                sageApplicationDataProvider);
        }

        /// <summary>
        /// Gets the provider for the specified data type.
        /// </summary>
        /// <param name="identifier">
        /// The identifier.
        /// </param>
        /// <returns>
        /// The class as IOutgoingFormDataProvider.
        /// </returns>
        public IOutgoingFormDataProvider GetProvider(ref string identifier)
        {
            // Matching is an exact, case-sensitive string comparison, and the ref argument is left
            // unchanged. Any unlisted name, for example "IEmployerDataProvider5", returns null.
            switch (identifier)
            {
                case "IApplicationDataProvider1":
                case "IApplicationDataProvider2":
                case "IApplicationDataProvider3":
                case "IApplicationDataProvider4":
                case "IApplicationDataProvider5":
                case "IApplicationDataProvider6":
                    // All six application interface names resolve to one object, which declares
                    // all six interfaces.
                    return _sageApplicationDataProvider;
                case "ISubmissionCredentialsDataProvider1":
                case "ISubmissionCredentialsDataProvider2":
                case "ISubmissionCredentialsDataProvider3":
                    return _submissionCredentialsDataProvider;
                case "IEmployerDataProvider1":
                case "IEmployerDataProvider2":
                case "IEmployerDataProvider3":
                case "IEmployerDataProvider4":
                    return _employerDataProvider;
                case "IIncomingFormCategoryStateDataProvider1":
                    return _incomingFormCategoryStateDataProvider1;
                case "IIncomingFormStateDataProvider1":
                    // Each request for this name gets a new handler, so nothing is kept between
                    // requests, unlike the shared mail-item provider above.
                    return new MailItemStateHandler(_mailItemRepository);
                case "ISubmissionOptionsDataProvider1":
                case "ISubmissionOptionsDataProvider2":
                case "ISubmissionOptionsDataProvider3":
                    return _submissionOptionsDataProvider;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Checks whether the specified data type is provided.
        /// </summary>
        /// <param name="identifier">
        /// The identifier.
        /// </param>
        /// <returns>
        /// Whether the specified data type is provided as bool.
        /// </returns>
        public bool Provides(ref string identifier)
        {
            // For the application names, the answer depends only on whether a provider was passed
            // to the constructor. For the credentials and employer names, it is a runtime type
            // check on the instance built in SetEmployerDataProvider.
            switch (identifier)
            {
                case "IApplicationDataProvider1":
                    return _sageApplicationDataProvider != null;
                case "IApplicationDataProvider2":
                    return _sageApplicationDataProvider != null;
                case "IApplicationDataProvider3":
                    return _sageApplicationDataProvider != null;
                case "IApplicationDataProvider4":
                    return _sageApplicationDataProvider != null;
                case "IApplicationDataProvider5":
                    return _sageApplicationDataProvider != null;
                case "IApplicationDataProvider6":
                    return _sageApplicationDataProvider != null;
                case "ISubmissionCredentialsDataProvider1":
                    // CredentialsDataProvider declares all three credentials interfaces, so each
                    // of these three checks is true for the instance the constructor creates.
                    return _submissionCredentialsDataProvider is ISubmissionCredentialsDataProvider1;
                case "ISubmissionCredentialsDataProvider2":
                    return _submissionCredentialsDataProvider is ISubmissionCredentialsDataProvider2;
                case "ISubmissionCredentialsDataProvider3":
                    return _submissionCredentialsDataProvider is ISubmissionCredentialsDataProvider3;
                case "IEmployerDataProvider1":
                    return _employerDataProvider is IEmployerDataProvider1;
                case "IEmployerDataProvider2":
                    return _employerDataProvider is IEmployerDataProvider2;
                case "IEmployerDataProvider3":
                    return _employerDataProvider is IEmployerDataProvider3;
                case "IEmployerDataProvider4":
                    return _employerDataProvider is IEmployerDataProvider4;
                case "ISubmissionOptionsDataProvider2":
                case "ISubmissionOptionsDataProvider3":
                    return true;
                // These names report true without looking at any field, whatever the constructor
                // was given.
                case "IUserDefinedDataProvider1":
                case "ISubmissionProcessNotify1":
                case "ISubmissionProcessNotify2":
                case "ISubmissionProcessNotify3":
                case "ISubmissionOptionsDataProvider1":
                case "IIncomingFormStateDataProvider1":
                case "IIncomingFormCategoryStateDataProvider1":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Called only from the constructor. The two fields are not readonly, but they are not
        /// assigned anywhere else.
        /// </summary>
        private void SetEmployerDataProvider(SubmissionSettings submissionSettings)
        {
            _employerDataProvider = new EmployerDataProvider(submissionSettings);
            _submissionCredentialsDataProvider = new CredentialsDataProvider(submissionSettings);
        }
    }
}
