/*
 * Holds a pension scheme's descriptive and deduction settings as a projected domain entity. Clone
 * copies those settings into a new instance that shares the same State, and GetHashCode folds
 * scheme settings into a hash. Navigation exposes scheme-level queries, such as its active
 * employee pensions, when an IPensionSchemeNavigation is attached.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace GARRADEX.DomainServices
{
    public class PensionScheme : BaseProjectedDomainEntity<PensionSchemeIdentifier>
    {
        public PensionScheme(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get { return typeof(PensionSchemeEntity); }
        }

        /// <summary>
        /// Yields null when the attached navigation is not an IPensionSchemeNavigation.
        /// </summary>
        public IPensionSchemeNavigation Navigation
        {
            get { return base.Navigation as IPensionSchemeNavigation; }
        }

        public string PensionDescription { get; set; }

        public string ProviderName { get; set; }

        public bool QualifyingScheme { get; set; }

        public PensionTypes PensionType { get; set; }

        public string ProvidersReference { get; set; }

        public string SCONReference { get; set; }

        public double? EmployerPercentageOrAmountToDeduct { get; set; }

        /// <summary>
        /// Virtual, so a derived type can change how this flag is stored or read.
        /// </summary>
        public virtual PensionContributionType IsEmployerDeductionPercentageOrAmount { get; set; }

        public virtual PensionContributionType IsEmployeeDeductionPercentageOrAmount { get; set; }

        public bool IntendedClose { get; set; }

        public override object Clone()
        {
            // The copy shares State with the original; UID and Parent are not set in this
            // initializer.
            return new PensionScheme(State)
            {
                PensionDescription = PensionDescription,
                ProviderName = ProviderName,
                QualifyingScheme = QualifyingScheme,
                PensionType = PensionType,
                ProvidersReference = ProvidersReference,
                SCONReference = SCONReference,
                EmployerPercentageOrAmountToDeduct = EmployerPercentageOrAmountToDeduct,
                IntendedClose = IntendedClose,
                IsEmployerDeductionPercentageOrAmount = IsEmployerDeductionPercentageOrAmount,
                IsEmployeeDeductionPercentageOrAmount = IsEmployeeDeductionPercentageOrAmount
            };
        }

        public override int GetHashCode()
        {
            // Seeded with 37; each Hash call folds one value into code, so the call order affects
            // the result.
            var code = 37;

            Hash(ref code, PensionDescription);
            Hash(ref code, ProviderName);
            Hash(ref code, QualifyingScheme);
            Hash(ref code, PensionType);
            Hash(ref code, ProvidersReference);
            Hash(ref code, SCONReference);
            Hash(ref code, EmployerPercentageOrAmountToDeduct);
            Hash(ref code, IsEmployerDeductionPercentageOrAmount);
            Hash(ref code, IsEmployeeDeductionPercentageOrAmount);

            return code;
        }

    }
}
