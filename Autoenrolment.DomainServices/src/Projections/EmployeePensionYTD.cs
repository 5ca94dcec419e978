using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
    //A projected domain entity for a employee pension YTD.
    public class EmployeePensionYTD : BaseProjectedDomainEntity<EmployeePensionYTDIdentifier>
    {
        //Constructs a projected domain entity for a employee pension YTD in the specified state.
        //Param: state	The state of this projected entity.
        public EmployeePensionYTD(IState state) : base(state)
        {
        }

        //Gets the type of the entity being projected.
        public override Type EntityType => typeof(EmployeePensionYTDEntity);

        /// <summary>
        /// Gets or sets the employee's pension contributions.
        /// </summary>
        public Double? EmployeeContributionToDate { get; set; }

        /// <summary>
        /// Gets or sets the employer's pension contributions.
        /// </summary>
        public Double? EmployerContributionToDate { get; set; }

        /// <summary>
        /// Gets or sets the employer's AVC (Additional Voluntary Contributions) to date.
        /// </summary>
        public Double? AVCToDate { get; set; }

        /// <summary>
        /// Gets or sets the employer's salary sacificefor the year to date.
        /// </summary>
        public Double? SalarySacrificeToDate { get; set; }

        /// <summary>
        /// Clones this projected entity.
        /// </summary>
        public override Object Clone()
        {
            // All four year-to-date amounts are nullable and copied as they are. A null amount
            // stays null and does not become zero.
            return new EmployeePensionYTD(State)
                   {
                       EmployeeContributionToDate = EmployeeContributionToDate,
                       EmployerContributionToDate = EmployerContributionToDate,
                       AVCToDate = AVCToDate,
                       SalarySacrificeToDate = SalarySacrificeToDate,
                   };
        }

        //Returns a hash code for this projected entity.
        public override Int32 GetHashCode()
        {
            // All four amounts feed the hash, so a change to any of them alters it.
            Int32 hash = 37;
            Entity.Hash(ref hash, EmployeeContributionToDate);
            Entity.Hash(ref hash, EmployerContributionToDate);
            Entity.Hash(ref hash, AVCToDate);
            Entity.Hash(ref hash, SalarySacrificeToDate);
            return hash;
        }
    }
}
