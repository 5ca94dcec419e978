/*
 * Defines one versioned row shape for the ExportEmployee SQLite table: an employee's line in an
 * export submission, with pay period, earnings, contributions and enrolment data as columns, plus
 * the JSON instance columns inherited from JsonTable. The Table attribute sets the table name on
 * its own, apart from the class name and its version suffix.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using PensionProviders.AppServices.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SQLite;

namespace PensionProviders.AppServices
{
    // NOTE: DO NOT, on any account, alter the contents of an existing class in this file,
    //       already shipped in a release.
    //       If new fields are to be added then a new class is required, following the pattern:
    //       public class ExportEmployee_vXXX : JsonTable
    [Table("ExportEmployee")]
    class ExportEmployee_v1_2 : JsonTable
    {
        /// <summary>
        /// Named indexes allow lookups by submission or by log manager export; each name is used
        /// once, so each index covers this single column.
        /// </summary>
        [Indexed("ExportSubmissionIdIndex", 1)] public Guid ExportSubmissionId { get; set; }
        [Indexed("LogManagerExportIdIndex", 1)] public int LogManagerExportId { get; set; }
        public string FileName { get; set; }
        public DateTime DateOfBirth { get; set; }
        public EmployeePaymentPeriod PaymentPeriod { get; set; }
        public decimal PensionableEarnings { get; set; }
        public decimal PensionableEarningsAdjustment { get; set; }
        public decimal PensionableEarningsAdjustmentCF { get; set; }
        public string ProvidersReference { get; set; }
        /// <summary>
        /// PayrollId (order 1) and PayPeriodStart (order 2) form one composite index, which serves
        /// lookups by payroll ID alone or by payroll ID and period start together.
        /// </summary>
        [Indexed("PayrollIdAndPayPeriodIndex", 1)] public string PayrollId { get; set; }
        [Indexed("PayrollIdAndPayPeriodIndex", 2)] public DateTime PayPeriodStart { get; set; }
        public string EventType { get; set; }
        public string EnrolmentType { get; set; }
        public decimal EmployerContribution { get; set; }
        public decimal EmployerContributionAdjustment { get; set; }
        public decimal EmployerContributionAdjustmentCF { get; set; }
        public decimal MemberContribution { get; set; }
        public decimal MemberContributionAdjustment { get; set; }
        public decimal MemberContributionAdjustmentCF { get; set; }
        public DateTime ActiveMembershipAchieved { get; set; }

        /// <summary>
        /// Ignore keeps this property out of the table's columns; its value comes from the row's
        /// JSON instance, read as a dictionary, whose AdditionalData entry is converted from a JSON
        /// object.
        /// </summary>
        [Ignore]
        public Dictionary<string, object> AdditionalData
        {
            get
            {
                try
                {
                    return ((JToken) TypedInstance<Dictionary<string, object>>()["AdditionalData"] as JObject).ToObject<Dictionary<string, object>>();
                }
                catch (Exception)
                {
                    // Every failure lands here and yields an empty dictionary: no instance, no
                    // AdditionalData key, a value that is not a JSON object, or one that cannot
                    // become a dictionary.
                    return new Dictionary<string, object>();
                }
            }
        }
        public bool? LogEntry { get; set; }
        public int? LogPriority { get; set; }

        /// <summary>
        /// State has an index of its own so rows can be picked by processing state.
        /// </summary>
        [Indexed("StateIndex", 1)] public ImportExportStateType State { get; set; }
    }
}
