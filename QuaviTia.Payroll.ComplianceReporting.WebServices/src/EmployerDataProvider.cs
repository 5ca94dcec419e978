using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    /// <summary>
    /// Represents a class for Employer data.
    /// </summary>
    public class EmployerDataProvider : IOutgoingFormDataProvider, IEmployerDataProvider1, IEmployerDataProvider3, IEmployerDataProvider4
    {
        /// <summary>
        /// Starts as an empty settings object so the properties stay readable when the constructor
        /// receives null.
        /// </summary>
        private readonly SubmissionSettings _submissionSettings = new SubmissionSettings();

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployerDataProvider"/> class.
        /// </summary>
        /// <param name="submissionSettings">
        /// The submission settings.
        /// </param>
        public EmployerDataProvider(SubmissionSettings submissionSettings)
        {
            if (submissionSettings != null)
            {
                _submissionSettings = submissionSettings;
            }
        }

        /// <summary>
        /// Gets the employers address.
        /// </summary>
        public virtual IAddress1 EmployerAddress
        {
            // Returns a fresh copy on each read; with no employer address in the settings every
            // part of the copy is null.
            get
            {
                return new Address
                {
                    Line1 = _submissionSettings.EmployerAddress?.Line1,
                    Line2 = _submissionSettings.EmployerAddress?.Line2,
                    Line3 = _submissionSettings.EmployerAddress?.Line3,
                    Line4 = _submissionSettings.EmployerAddress?.Line4,
                    Line5 = _submissionSettings.EmployerAddress?.Line5,
                    Country = _submissionSettings.EmployerAddress?.Country,
                    Postcode = _submissionSettings.EmployerAddress?.Postcode
                };
            }
        }

        /// <summary>
        /// Gets the employers name.
        /// </summary>
        public virtual string EmployerName => _submissionSettings.EmployerName;

        /// <summary>
        /// Gets the employer's PAYE tax district number.
        /// </summary>
        public string TaxDistrict => _submissionSettings.TaxDistrict;

        /// <summary>
        /// Gets the employer's PAYE Compliance reference number.
        /// </summary>
        public string TaxReference => _submissionSettings.TaxReference;

        /// <summary>
        /// Gets the employer's Accounts Office Reference number.
        /// </summary>
        public string AccountsOfficeReference => _submissionSettings.AccountsOfficeReference;

        /// <summary>
        /// Gets the employer's CIS ECON.
        /// </summary>
        public string ECON => _submissionSettings.ECON;

        /// <summary>
        /// Gets the non-PAYE Tax Reference.
        /// </summary>
        public string NonPAYETaxReference => _submissionSettings.NonPAYETaxReference;

        /// <summary>
        /// Gets the non-PAYE Tax Reference type.
        /// </summary>
        public NonPAYETaxReferenceType NonPAYETaxReferenceType => _submissionSettings.NonPAYETaxReferenceType;
    }
}
