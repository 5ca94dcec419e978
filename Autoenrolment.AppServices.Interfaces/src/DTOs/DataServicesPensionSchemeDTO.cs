using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// A Data Services Pension Scheme object.
    /// </summary>
    public class DataServicesPensionSchemeDTO : IDTO
    {
        #region IDTO Implementation
        /// <summary>
        /// Pension Description for the pension scheme (eg smart employee pension scheme).
        /// This is auto filled from the provider - Smart Pension.  
        /// This is the name of the scheme as opposed to the name of the provider.
        /// </summary>
        public string PensionDescription { get; set; }

        /// <summary>
        /// The users reference of the pension.
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// The Provider's reference number.
        /// </summary>
        public string ProvidersReference { get; set; }

        /// <summary>
        /// If this scheme is a Data Services Feed Integrated Scheme the UUID will be available.  If this allows the scheme
        /// to provide enhancements to the data provided.  Otherwise this field is the same as the Reference field.
        /// </summary>
        public string SchemeReference { get; set; }

        /// <summary>
        /// The pension type for this pension scheme.
        /// </summary>
        public PensionTypes PensionType { get; set; }

        /// <summary>
        /// Is this a qualifying scheme, highly unlikely this will be set to false, but not impossible.
        /// </summary>
        public bool QualifyingScheme { get; set; }

        /// <summary>
        /// Determines if the 'Qualifying Earnings' Pay Element is to be used in the Auto-Enrolment Assessment Calculation.
        /// </summary>
        public bool UseQualifyingEarnings { get; set; }

        /// <summary>
        /// This will detail if the Employee Deduction Contribution is defined by a Fixed amount, or a percentage of earnings.
        /// </summary>
        public PensionContributionType IsEmployeeDeductionPercentageOrAmount { get; set; }

        /// <summary>
        /// The value to use for the calculation.  This will be determined by the 'IsEmployeeDeductionPercentageOrAmount' field,
        /// if a (%) is given, then calculation will take place, if not then a Fixed Amount value is expected.
        /// </summary>
        public double? EmployeePercentageOrAmountToDeduct { get; set; }

        /// <summary>
        /// The value to use for the calculation.  This will be determined by the 'IsEmployerDeductionPercentageOrAmount' field,
        /// if a (%) is given, then calculation will take place, if not then a Fixed Amount value is expected.
        /// </summary>
        public double? EmployerPercentageOrAmountToDeduct { get; set; }

        /// <summary>
        /// This will detail if the Employer Deduction Contribution is defined by a Fixed amount, or a percentage of earnings.
        /// </summary>
        public PensionContributionType IsEmployerDeductionPercentageOrAmount { get; set; }

        /// <summary>
        /// If this scheme is a Data Services Feed Integrated Scheme the UUID will be available.  If this allows the scheme
        /// to provide enhancements to the data provided.  Otherwise this field will be left blank.
        /// </summary>
        public string UUID { get; set; }

        /// <summary>
        /// The pension provider.
        /// </summary>
        public string Provider { get; set; }

        /// <summary>
        /// Flags for contribution relief on the employer side and on the employee side. Code
        /// outside this class reads them.
        /// </summary>
        public bool EmployerRelief { get; set; }

        public bool EmployeeRelief { get; set; }

        /// <summary>
        /// The Auto-Enrolment Provider that has been chosen for this Pension Scheme.
        /// </summary>
        public AEProvider? AEProvider { get; set; }

        /// <summary>
        /// If a scheme has been created by contract based provider then this will be true otherwise $p6 generator will look at the Provider's name to see if they need to check the DSF.
        /// </summary>
        public bool ContractBased { get; set; }

        /// <summary>
        /// Kept as a separate value from Provider. ContractBased decides whether the provider name
        /// is checked at all.
        /// </summary>
        public string ProviderName { get; set; }

        /// <summary>
        /// A Boolean value indicating whether the employer has a Salary Sacrifice scheme in place.
        /// </summary>
        public bool SalarySacrifice { get; set; }

        #region IDTO Implementation
        /// <summary>
        /// Client identifier.
        /// </summary>
        public IClientIdentifier UID { get; set; }

        /// <summary>
        /// Client identifier for the parent DTO (null if the DTO does not have a parent).
        /// </summary>
        public IClientIdentifier Parent { get; set; }

        /// <summary>
        /// Validates the DTO.
        /// </summary>
        public ICollection<IPropertyValidator> Validators { get; set; }
        #endregion
        #endregion
    }
}
