/*
 * Holds one employee payment's description, reference, hours-or-number figure and status as a
 * detached projection of EmployeePaymentEntity. CompanyNavigation.EmployeePayments returns
 * collections of this type.
 */
using System;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using ImportTimesheets.DomainServices;

namespace ImportTimesheets.DomainServices.Projections
{
    [CheckedForSdkCompatibility(SdkCompatibility.V1)]
    public class EmployeePayment : BaseProjectedDomainEntity<EmployeePaymentIdentifier>
    {
        public EmployeePayment(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(EmployeePaymentEntity); } }

        public String Description { get; set; }
        public Int32 Reference { get; set; }
        /// <summary>
        /// The property is nullable, so null and zero remain distinct values.
        /// </summary>
        public Double? CurrentHoursOrNumber { get; set; }
        public String Status { get; set; }
        public override Object Clone()
        {
            // Status is among the copied properties.
            return new EmployeePayment(this.State)
            {
                Description = this.Description,
                Reference = this.Reference,
                CurrentHoursOrNumber = this.CurrentHoursOrNumber,
                Status = this.Status
            };
        }

        public override Int32 GetHashCode()
        {
            // Description, Reference and CurrentHoursOrNumber are hashed, starting from the seed
            // 37. Status is not hashed, so payments that differ only in Status hash alike.
            Int32 result = 37;

            unchecked
            {
                Entity.Hash(ref result, this.Description);
                Entity.Hash(ref result, this.Reference);
                Entity.Hash(ref result, this.CurrentHoursOrNumber);
            }

            return result;
        }
    }
}
