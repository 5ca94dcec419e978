/*
 * Holds the pension scheme details shared by data-services scheme wrappers as plain settable
 * properties. These properties raise no change notifications and are not copied from the wrapped
 * DTO in this class, so whoever creates a derived wrapper must fill them. MatchedSchemesWrapper
 * reads Provider from its first match.
 */
using Autoenrolment.AppServices.Interfaces.DTOs;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace DataServices.UI.Wrappers
{
    /// <summary>
    /// Derived wrappers must wrap a DTO that is both a DataServicesPensionSchemeDTO and an IDTO;
    /// the protected constructor only passes it to the base.
    /// </summary>
    public abstract class PensionSchemeWrapper<T> : SelectableWrapperBase<T> where T : DataServicesPensionSchemeDTO, IDTO
	{
        #region Constructor

        protected PensionSchemeWrapper(T dto) : base(dto) 
        {
        }

        #endregion Constructor

        #region Properties

        public string PensionDescription { get; set; }

        public int Reference { get; set; }

		public string ProvidersReference { get; set; }

		public PensionTypes PensionType { get; set; }
		
		public bool QualifyingScheme { get; set; }

		public bool UseQualifyingEarnings { get; set; }

		public bool SalarySacrifice { get; set; }

		public PensionContributionType IsEmployeeDeductionPercentageOrAmount { get; set; }

		public double? EmployeePercentageOrAmountToDeduct { get; set; }

		public double? EmployerPercentageOrAmountToDeduct { get; set; }

		public PensionContributionType IsEmployerDeductionPercentageOrAmount { get; set; }

		public string UUID { get; set; }

		public string Provider { get; set; }

		public string ProviderName { get; set; }

		public bool EmployerRelief { get; set; }

		public bool EmployeeRelief { get; set; }

		public IClientIdentifier UID { get; set; }

		public IClientIdentifier Parent { get; set; }
        #endregion Properties
    }
}
