namespace GARRADEX.UI.Wrappers
{
    #region Namespaces

    using System;

    using Druid.MVVM.WPF.Wrappers;
    using GARRADEX.AppServices.Interfaces;
    using GARRADEX.AppServices.Interfaces.DTOs;
    using SDK.API.Interfaces;
    using SDK.API.Interfaces.Enumerations;

    #endregion

    ///<Summary>
    /// Pension Tier Wrapper.
    ///</Summary>
    public class PensionTierWrapper : WrapperBase<PensionTierDTO>
    {
        #region Fields

        private double? _bandTo;
        private double? _bandFrom;
        private double? _employeeContributionRate;
        private double? _employerContributionRate;
        private double? _medicalSchoolContributionRate;
        private int? _tierNumber;
        private DateTime? _validFrom;
        private ContributionBasedOn _contributionBasedOn;
        private string _shortTitle;
        /// <summary>
        /// Starts as an empty string so ToString never returns null before a title method runs,
        /// while ShortTitle stays null until then.
        /// </summary>
        private string _title = string.Empty;


        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PensionTierWrapper"/> class.
        /// </summary>
        /// <param name="pensionTierDTO">The pension tier DTO.</param>
        public PensionTierWrapper(PensionTierDTO pensionTierDTO) : base(pensionTierDTO)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PensionTierWrapper"/> class.
        /// </summary>
        /// <param name="pensionTierDTO">The pension tier DTO.</param>
        /// <param name="garradexService">GARRADEX app services</param>
        public PensionTierWrapper(PensionTierDTO pensionTierDTO, IAppServiceGARRADEX garradexService)
            : base(pensionTierDTO)
        {
            // Save runs only when the service returns a non-null validator set for this DTO. The
            // cast throws InvalidCastException if the service does not implement IDTOValidation,
            // and a null garradexService throws before that.
            if (((IDTOValidation)garradexService).GetValidators(pensionTierDTO) != null)
            {
                // Calls the base class Save, so this constructor has that side effect as well as
                // building the wrapper.
                Save();
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets Band To.
        /// </summary>
        ///
        /// <value>
        /// Band To.
        /// </value>
        public double? BandTo
        {
            get { return _bandTo; }
            set { Set(() => BandTo, ref _bandTo, value); }
        }

        /// <summary>
        /// Gets or sets Band From.
        /// </summary>
        ///
        /// <value>
        /// Band From.
        /// </value>
        public double? BandFrom
        {
            get { return _bandFrom; }
            set { Set(() => BandFrom, ref _bandFrom, value); }
        }

        /// <summary>
        /// Gets or sets Employee Contribution Rate.
        /// </summary>
        ///
        /// <value>
        /// Employee Contribution Rate.
        /// </value>
        public double? EmployeeContributionRate
        {
            get { return _employeeContributionRate; }
            set { Set(() => EmployeeContributionRate, ref _employeeContributionRate, value); }
        }

        /// <summary>
        /// Gets or sets Employer Contribution Rate.
        /// </summary>
        ///
        /// <value>
        /// Employer Contribution Rate.
        /// </value>
        public double? EmployerContributionRate
        {
            get { return _employerContributionRate; }
            set { Set(() => EmployerContributionRate, ref _employerContributionRate, value); }
        }

        /// <summary>
        /// Gets or sets MedicalSchool Contribution Rate.
        /// </summary>
        ///
        /// <value>
        /// MedicalSchool Contribution Rate.
        /// </value>
        public double? MedicalSchoolContributionRate
        {
            get { return _medicalSchoolContributionRate; }
            set { Set(() => MedicalSchoolContributionRate, ref _medicalSchoolContributionRate, value); }
        }

        /// <summary>
        /// Gets or sets Tier Number.
        /// </summary>
        ///
        /// <value>
        /// Tier Number.
        /// </value>
        public int? TierNumber
        {
            get { return _tierNumber; }
            set { Set(() => TierNumber, ref _tierNumber, value); }
        }

        /// <summary>
        /// Gets or sets Tier Valid From.
        /// </summary>
        ///
        /// <value>
        /// Tier Valid From.
        /// </value>
        public DateTime? ValidFrom
        {
            get { return _validFrom; }
            set { Set(() => ValidFrom, ref _validFrom, value); }
        }

        /// <summary>
        /// Gets or sets Tier Contribution Based On.
        /// </summary>
        ///
        /// <value>
        /// Tier Contribution Based On.
        /// </value>
        public ContributionBasedOn ContributionBasedOn
        {
            get { return _contributionBasedOn; }
            set { Set(() => ContributionBasedOn, ref _contributionBasedOn, value); }
        }

        /// <summary>
        /// Gets the display title
        /// </summary>
        public string ShortTitle
        {
            // Set only through ResetTitle, SetCurrent, SetCalculated or SetNoTier, so it reflects
            // whichever of these ran last.
            get => _shortTitle;
            private set
            {
                Set(() => ShortTitle, ref _shortTitle, value);
            }
        }

        /// <summary>
        /// Full title used in tooltips only
        /// </summary>
        public string Title
        {
            get => _title;
            private set
            {
                Set(() => Title, ref _title, value);
            }
        }

        /// <summary>
        /// Reset to Tier (%)
        /// </summary>
        public void ResetTitle()
        {
            // Assigns right to left: ShortTitle first, then Title gets the same text, with no
            // suffix. A null TierNumber or rate formats as empty text, so the result reads "Tier
            // (%)".
            Title = ShortTitle = $"Tier {TierNumber} ({EmployeeContributionRate}%)";
        }

        /// <summary>
        /// Set as current
        /// </summary>
        public void SetCurrent()
        {
            // The rate uses the current culture's default double format, e.g. 9.8 gives "Tier 2
            // (9.8%)".
            ShortTitle = $"Tier {TierNumber} ({EmployeeContributionRate}%)";
            // Must follow the ShortTitle line, because Title is built from the new ShortTitle,
            // e.g. "Tier 2 (9.8%) - current".
            Title = $"{ShortTitle} - current";
        }       

        /// <summary>
        /// Set as calculated
        /// </summary>
        public void SetCalculated()
        {
            ShortTitle = $"Tier {TierNumber} ({EmployeeContributionRate}%)";
            // Same order rule as SetCurrent; only the suffix differs, e.g. "Tier 2 (9.8%) -
            // recommended".
            Title = $"{ShortTitle} - recommended";
        }

        /// <summary>
        /// Set as "No tier"
        /// </summary>
        public void SetNoTier()
        {
            ShortTitle = Title = "No tier";
        }

        #endregion

        /// <summary>
        /// Return title
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the tooltip title, including any current or recommended suffix, instead of
            // ShortTitle.
            return Title;
        }
    }
}
