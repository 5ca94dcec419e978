using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// The Employee's View of the Pension Scheme.
    /// </summary>
    /// <remarks>
    /// This is the Scheme BackOffice View of the Pension.  The EmployeeView version of the DTO requires formatting as it
    /// is going to be displayed to the Employee.  We want to filter out the Employees we have checked earlier for this pension so we can
    /// determine if the Employee has Left the Scheme.
    /// I know this means we'll need to query the database in a recursive fashion, but BackOffice Employees have only a maximum
    /// of 6 Pensions, so this isn't an issue.
    /// </remarks>
    public class EmployeePensionDTO : IDTO
    {
        #region IDTO Implementation
        /// <summary>
        /// The reference of the Pension Scheme.
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// The date this Employee joined this Pension Scheme.
        /// </summary>
        /// <remarks>
        /// Simple enough, return this value from our calculation engine.  All Employees that do not leave during the upload
        /// will have a NULL here, we then store this as the databases MinDate.
        /// </remarks>
        public DateTime? JoinedScheme { get; set; }

        /// <summary>
        /// The date this Employee left this Pension Scheme.
        /// </summary>
        public DateTime? LeftScheme { get; set; }

        /// <summary>
        /// The date this Employee achieved Active Membership of the Pension Scheme.
        /// </summary>
        public DateTime? ActiveMembershipAchieved { get; set; }

        /// <summary>
        /// The Description of the Pension Scheme this Employee was associated with.
        /// </summary>
        public string SchemeDescription { get; set; }

        /// <summary>
        /// The Auto-Enrolment status this Employee has with this Pension Scheme, one scheme will be Auto-Enrolment for this Employee for tracking sake.  Others will be Worker Enrollment or None.
        /// </summary>
        public AutoEnrolmentStatus AEStatus { get; set; }

        /// <summary>
        /// The Employee is Contractually Enrolled into this Pension Scheme, giving them immediate access and not needing AE.
        /// </summary>
        public bool ContractuallyEnrolled { get; set; }

        /// <summary>
        /// These override the scheme's employer and employee rates for this employee only. Null
        /// means the scheme value is used.
        /// </summary>
        public double? LocalEmployerPercentageFixAmount { get; set; }

        public double? LocalEmployeePercentageFixAmount { get; set; }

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
    }
}
