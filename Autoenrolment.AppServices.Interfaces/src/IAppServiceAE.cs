using System.ComponentModel;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces
{
    /// <summary>
    /// Autoenrolment Service
    /// </summary>
    /// <seealso cref="IAppService" />
    /// <seealso cref="SDK.API.Interfaces.IServiceEvents" />
    /// <seealso cref="SDK.API.Interfaces.IPessimisticLock" />
    [Description("AutoEnrolment")]
    public interface IAppServiceAE : IAppService, IServiceEvents, IPessimisticLock, IDTOValidation, IProfiling, IConfiguration
    {
        /// <summary>
        /// Gets the assessment operations.
        /// </summary>
        /// <value>
        /// The assessment operations.
        /// </value>
        IAssessmentOperations AssessmentOperations { get; }

        /// <summary>
        /// Gets the employee operations.
        /// </summary>
        /// <value>
        /// The employee operations.
        /// </value>
        IEmployeeOperations EmployeeOperations { get; }

        /// <summary>
        /// Gets the opt in operations.
        /// </summary>
        /// <value>
        /// The opt in operations.
        /// </value>
        IOptInOperations OptInOperations { get; }

        /// <summary>
        /// Gets the opt out operations.
        /// </summary>
        /// <value>
        /// The opt out operations.
        /// </value>
        IOptOutOperations OptOutOperations { get; }

        /// <summary>
        /// Gets the payment operations
        /// </summary>
        IPaymentOperations PaymentOperations { get; }

        /// <summary>
        /// Gets the pension scheme operations.
        /// </summary>
        /// <value>
        /// The pension scheme operations.
        /// </value>
        IPensionSchemeOperations PensionSchemeOperations { get; }

        /// <summary>
        /// Gets the export operations.
        /// </summary>
        /// <value>
        /// The export operations.
        /// </value>
        IExportOperations ExportOperations { get; }

        /// <summary>
        /// Gets the import operations.
        /// </summary>
        /// <value>
        /// The import operations.
        /// </value>
        IImportOperations ImportOperations { get; }

        /// <summary>
        /// Gets the settings operations.
        /// </summary>
        /// <value>
        /// The settings operations.
        /// </value>
        ISettingsOperations SettingsOperations { get; }

        /// <summary>
        /// Gets the correspondence operations.
        /// </summary>
        /// <value>
        /// The correspondence operations.
        /// </value>
        ICorrespondenceOperations CorrespondenceOperations { get; }


        /// <summary>
        /// Gets the postponement operations.
        /// </summary>
        /// <value>
        /// The postponement operations.
        /// </value>
        IPostponementOperations PostponementOperations { get; }

        /// <summary>
        /// Gets the company setup operations.
        /// </summary>
        /// <value>
        /// The company setup operations.
        /// </value>
        ICompanySetupOperations CompanySetupOperations { get; }

        /// <summary>
        /// Gets the access rights operations.
        /// </summary>
        /// <value>
        /// The access rights operations.
        /// </value>
        IAccessRightsOperations AccessRightsOperations { get; }

        /// <summary>
        /// Gets the rollback operations.
        /// </summary>
        /// <value>
        /// The rollback operations.
        /// </value>
        IRollbackOperations RollbackOperations { get; }

        /// <summary>
        /// Gets the Hill Valley operations
        /// </summary>
        /// <value>
        /// The Hill Valley operations
        /// </value>
        IHillValleyWorkflowOperations HillValleyWorkflowOperations { get; }

        /// <summary>
        /// Gets the instant export json operations
        /// </summary>
        /// <value>
        /// The instant export json operations.
        /// </value>
        IJsonImportOperations JsonImportOperations { get; }

        /// <summary>
        /// Gets the Cyclical Re-enrolment operations
        /// </summary>
        /// <value>
        /// The Cyclical Re-enrolment operations
        /// </value>
        ICyclicalReEnrolmentOperations CyclicalReEnrolmentOperations { get; }

        /// <summary>
        /// Gets the phasing operations.
        /// </summary>
        /// <value>
        /// The phasing operations.
        /// </value>
        IPhasingOperations PhasingOperations { get; }
    }
}
