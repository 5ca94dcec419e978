/*
 * Describes an employee for online reports. It holds reference, names, email address, whether
 * reports are received, a duplicate-email flag, pay frequency, works number, department, cost
 * centre, a director flag and a work end date.
 */
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
    public class OnlineReportsEmployeeDTO : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }

        public int Reference { get; set; } = default(int);
        public string Surname { get; set; } = default(string);
        public string Forename { get; set; } = default(string);
        public string EmailAddress { get; set; } = default(string);
        public bool ReceiveOnlineReports { get; set; } = default(bool);
        /// <summary>
        /// A stored flag; nothing here compares addresses to set it.
        /// </summary>
        public bool HasDuplicateEmailAddress { get; set; } = default(bool);
        public EmployeePaymentPeriod PayFrequency { get; set; } = default(EmployeePaymentPeriod);
        public string WorksNumber { get; set; } = default(string);
        public string Department { get; set; } = default(string);
        public string CostCentre { get; set; } = default(string);
        /// <summary>
        /// Nullable, so an unknown director status (null) differs from false. Likewise, a null
        /// WorkEndDate means no end date is held.
        /// </summary>
        public bool? IsDirector { get; set; } = default(bool?);
        public DateTime? WorkEndDate { get; set; } = default(DateTime?);
        #endregion
    }
}
