using System;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;
using ImportTimesheets.DomainServices;

namespace ImportTimesheets.DomainServices.Projections
{
    /// <summary>
    /// Online access settings for one employee, projected from the document hosting entity and
    /// keyed by its identifier.
    /// </summary>
    [CheckedForSdkCompatibility(SdkCompatibility.V1)]
    public class EmployeeOnlineAccessSettings : BaseProjectedDomainEntity<EmployeeDocumentHostingIdentifier>
    {
        public EmployeeOnlineAccessSettings(IState state)
            : base(state)
        {
        }

        public override Type EntityType { get { return typeof(EmployeeDocumentHostingEntity); } }
        public Boolean UseOnlineReports { get; set; }
        public String EmailAddress { get; set; }

        /// <summary>
        /// Boolean indicating if the employee is enabled for Online Timesheets
        /// </summary>
        /// <value>
        /// True if timesheets are to be imported for the <see cref="EmployeeOnlineAccessSettings"/>, false if timesheets are not to be imported
        /// </value>
        public Boolean EnableTimesheets { get; set; }

        /// <summary>  
        /// Gets or sets the date of the last timesheet import for the <see cref="EmployeeOnlineAccessSettings"/>  
        /// Null indicates the timesheets have never been imported   
        /// </summary>  
        /// <value>The  
        /// date of the last timesheet import for the <see  
        /// cref="Projections.EmployeeOnlineAccessSettings"/></value>
        public DateTime? TimesheetsImportDate { get; set; } 
        public override Object Clone()
        {
            // The copy shares State and carries all four settings.
            return new EmployeeOnlineAccessSettings(this.State)
            {
                UseOnlineReports = this.UseOnlineReports,
                EmailAddress = this.EmailAddress,
                EnableTimesheets = this.EnableTimesheets,
                TimesheetsImportDate = this.TimesheetsImportDate
            };
        }

        public override Int32 GetHashCode()
        {
            // TimesheetsImportDate does not feed the hash. Settings that differ only in import
            // date hash the same.
            Int32 result = 37;

            unchecked
            {
                Entity.Hash(ref result, this.UseOnlineReports);
                Entity.Hash(ref result, this.EmailAddress);
                Entity.Hash(ref result, this.EnableTimesheets);
            }

            return result;
        }
    }
}
