/*
 * Maps PaymentTypeEntity to the PaymentType projection, deriving several projected values through
 * private helpers from the entity's EmployerPays setting and its InGrossForTax and InGrossForNIC
 * flags. Only the description and AutoEnrolmentFlag travel back to the entity; the derived fields
 * go one way only.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using DomainServices.Projections;

    public class PaymentTypeMapping : BaseProjectionMapping<PaymentTypeEntity, PaymentType>
    {
        public override Expression<Func<PaymentTypeEntity, PaymentType>> ToProjection(IState state)
        {
            // Reference is not a stored field: it is read from the UID cast to
            // PaymentTypeIdentifier. AutoEnrolmentFlag appears on the projection under the name
            // QualifyingEarnings.
            return domainEntity => new PaymentType(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                Reference = ((PaymentTypeIdentifier)domainEntity.UID).PaymentReference,
                Description = domainEntity.Description,
                QualifyingEarnings = domainEntity.AutoEnrolmentFlag,
                PayElementType = GetPayElementType(domainEntity.EmployerPays),
                TaxCalculation = GetTaxCalculationType(domainEntity.EmployerPays, domainEntity.InGrossForTax),
                NICalculation = GetNICalculationType(domainEntity.EmployerPays, domainEntity.InGrossForNIC),
                BIKFlag = domainEntity.BIKFlag,
                SubType = GetPaymentSubType(domainEntity)
            };
        }

        /// <summary>
        /// Changes made on the projection to Reference, PayElementType, TaxCalculation,
        /// NICalculation, BIKFlag or SubType are not written back.
        /// </summary>
        public override void FromProjection(PaymentType projectedEntity, ref PaymentTypeEntity domainEntity)
        {
            domainEntity.Description = projectedEntity.Description;
            domainEntity.AutoEnrolmentFlag = projectedEntity.QualifyingEarnings;
        }

        /// <summary>
        /// EmployerPays.None gives Payment; any other value gives NetPayment.
        /// </summary>
        private PayElementTypes GetPayElementType(EmployerPays erPaysFlag)
        {
            return erPaysFlag == EmployerPays.None ? PayElementTypes.Payment : PayElementTypes.NetPayment;
        }

        /// <summary>
        /// Tax or TaxNI forces Net whatever taxFlag says; otherwise true gives Pre and false gives
        /// Post. For example, EmployerPays.Tax with InGrossForNIC true gives tax Net but NI Pre,
        /// since GetNICalculationType forces Net only for TaxNI.
        /// </summary>
        private PayElementCalculationType GetTaxCalculationType(EmployerPays erPaysFlag, bool taxFlag)
        {
            if (erPaysFlag == EmployerPays.Tax || erPaysFlag == EmployerPays.TaxNI)
                return PayElementCalculationType.Net;

            return taxFlag == false ? PayElementCalculationType.Post : PayElementCalculationType.Pre;
        }

        private PayElementCalculationType GetNICalculationType(EmployerPays erPaysFlag, bool niFlag)
        {
            if (erPaysFlag == EmployerPays.TaxNI)
                return PayElementCalculationType.Net;

            return niFlag == false ? PayElementCalculationType.Post : PayElementCalculationType.Pre;
        }

        /// <summary>
        /// Passes the entity's SubType through unchanged.
        /// </summary>
        private static PaymentSubType GetPaymentSubType(PaymentTypeEntity domainEntity)
        {
            return domainEntity.SubType;
        }
    }
}
