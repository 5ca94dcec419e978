/*
 * Projects a deduction type entity into a cloneable object keyed by DeductionTypeIdentifier. It
 * carries the deduction's reference and description, and how the pay element is treated for
 * qualifying earnings, salary sacrifice, tax and NI. EntityType ties the projection to
 * DeductionTypeEntity, Clone gives a detached copy that shares the same IState, and GetHashCode
 * fingerprints part of the data.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;


namespace Autoenrolment.DomainServices.Projections
{
    public class DeductionType : BaseProjectedDomainEntity<DeductionTypeIdentifier>
    {
        public DeductionType(IState state) : base(state) { }
        public override Type EntityType
        {
            get { return typeof(DeductionTypeEntity); }
        }

        public int Reference { get; set; }
        public string Description { get; set; }
        public bool QualifyingEarnings { get; set; }
        public PayElementTypes PayElementType { get; set; }
        public bool SalarySacrifice { get; set; }
        public PayElementCalculationType TaxCalculation { get; set; }

        public PayElementCalculationType NICalculation { get; set; }

        /// <summary>
        /// Copies only the fields set here, including the tax and NI calculation types.
        /// </summary>
        public override object Clone()
        {
            return new DeductionType(State)
            {
                Reference = Reference,
                Description = Description,
                QualifyingEarnings = QualifyingEarnings,
                PayElementType = PayElementType,
                SalarySacrifice = SalarySacrifice,
                TaxCalculation = TaxCalculation,
                NICalculation = NICalculation
            };
        }

        /// <summary>
        /// The hash covers only Description, QualifyingEarnings, PayElementType and
        /// SalarySacrifice, so copies that differ only in Reference, TaxCalculation or
        /// NICalculation hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the running hash wrap on overflow instead of throwing.
            unchecked
            {
                var result = 37; // prime

                Hash(ref result, Description);
                Hash(ref result, QualifyingEarnings);
                Hash(ref result, PayElementType);
	            Hash(ref result, SalarySacrifice);

                return result;
            }
        }

    }
}
