/*
 * Holds only an employee's EmployeeUUID, as a slim projection of EmployeeEntity that carries
 * nothing but that identifier. CompanyNavigation.TimesheetsEmployeeIdentifiers returns collections
 * of this type.
 */
using System;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;
using ImportTimesheets.DomainServices;

namespace ImportTimesheets.DomainServices.Projections
{
    [CheckedForSdkCompatibility(SdkCompatibility.V1)]
   public class TimesheetsEmployeeIdentification : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        public TimesheetsEmployeeIdentification(IState state)
            : base(state)
        {
        }
        /// <summary>
        /// EmployeeUUID, used to for instance identify the employee in a timesheet
        /// </summary>
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String EmployeeUUID { get; set; }

        /// <summary>
        /// Shares EmployeeEntity as its stored type with TimesheetsEmployee, which carries
        /// EmployeeUUID among many other fields.
        /// </summary>
        public override Type EntityType { get { return typeof(EmployeeEntity); } }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public override Object Clone()
        {
            return new TimesheetsEmployeeIdentification(this.State)
            {
                EmployeeUUID = this.EmployeeUUID
            };
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public override Int32 GetHashCode()
        {
            // The hash starts at 37 and takes in EmployeeUUID alone, which is the one property
            // Clone copies.
            Int32 result = 37;

            unchecked
            {
                Entity.Hash(ref result, this.EmployeeUUID);
            }

            return result;
        }
    }
}
