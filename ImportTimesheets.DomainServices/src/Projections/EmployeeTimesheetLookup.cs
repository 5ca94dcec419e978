using System;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using ImportTimesheets.DomainServices;

namespace ImportTimesheets.DomainServices.Projections
{
    /// <summary>
    /// The timesheets employee pay type mapping table used to look up the mapping 
    /// of a timesheet pay type to a payroll pay type for an employee.
    /// </summary>
    [CheckedForSdkCompatibility(SdkCompatibility.V1)]
    public class EmployeeTimesheetLookup : BaseProjectedDomainEntity<EmployeeTimesheetLookupIdentifier>
    {
        /// <summary>
        /// Both references are nullable, so a mapping row may lack an employee or a payroll pay
        /// type.
        /// </summary>
        public EmployeeTimesheetLookup(IState state)
            : base(state)
        {
        }

        public override Type EntityType { get { return typeof(EmployeeTimesheetLookupEntity); } }

        public override Object Clone()
        {
            return new EmployeeTimesheetLookup(this.State)
            {
                EmployeeReference = this.EmployeeReference,
                PayrollPayTypeReference = this.PayrollPayTypeReference,
                TimesheetPayTypeUID = this.TimesheetPayTypeUID
            };
        }

        /// <summary>
        /// The employee reference the pay type mapping is applied to
        /// </summary>
        public Int32? EmployeeReference { get; set; }

        /// <summary>
        /// The mapped payroll pay type reference
        /// </summary>
        public Int32? PayrollPayTypeReference { get; set; }

        /// <summary>
        /// The UID of the timesheet pay type for the employee
        /// </summary>
        public String TimesheetPayTypeUID { get; set; }

        public override Int32 GetHashCode()
        {
            // All three mapping fields feed the hash, including the nullable references.
            Int32 result = 37;

            unchecked
            {
                Entity.Hash(ref result, this.EmployeeReference);
                Entity.Hash(ref result, this.PayrollPayTypeReference);
                Entity.Hash(ref result, this.TimesheetPayTypeUID);
            }

            return result;
        }
    }
}
