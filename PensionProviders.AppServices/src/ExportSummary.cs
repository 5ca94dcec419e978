/*
 * Stores one exported submission record as string-keyed entries in the dictionary it inherits,
 * with typed properties that read and write those entries. Setters go through AddEntry, which adds
 * or replaces, and the guarded getters go through CheckKeyAndValue, returning a fixed default when
 * the key is absent or holds null. Numeric getters convert with Convert, so an entry may hold any
 * convertible value, such as a long or double read from JSON. Several underscore-prefixed entries,
 * such as the file name, validation results and operation result, have no setter here and are only
 * read.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SDK.API.Interfaces;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// Summary of the bare minimum values considered to be imporatant to the submission
    /// </summary>
    public class ExportSummary : Dictionary<string, object>
    {
        /// <summary>
        /// Dictionary keys behind the typed properties; changing one moves where its value is
        /// stored, so entries saved under the old name are no longer found by the getter.
        /// </summary>
        string _dateOfBirthKey = "DateOfBirth";
        string _paymentPeriodKey = "PaymentPeriod";
        string _providersRefKey = "ProvidersReference";
        string _payrollIdKey = "PayrollId";
        string _payPeriodStartKey = "PayPeriodStart";
        string _eventTypeKey = "EventType";
        string _enrolmentTypeKey = "EnrolmentType";
        string _pensionableEarningsKey = "PensionableEarnings";
        string _employerContKey = "EmployerContribution";
        string _memberContKey = "MemberContribution";
        string _pensionableEarningsAdjustKey = "PenEarningsAdjust";
        string _employerContAdjustKey = "EerContribAdjust";
        string _memberContAdjustKey = "EeeContribAdjust";
        string _optOutNoticeKey = "OptOutNotice";
        string _reducedPaymentReasonKey = "ReducedPaymentReason";
        string _activeMembershipAchievedKey = "ActiveMembershipAchieved";
        string _logEntryKey = "_logEntry";
        
        /// <summary>
        /// Only checks that the key exists; a stored null comes back as null, and a non-string
        /// value makes the cast throw.
        /// </summary>
        public string FileName { get {
                if (ContainsKey("_fileName"))
                    return ((string)(this["_fileName"]));
                return null;
            } }

        /// <summary>
        /// Casts directly, so the entry must hold a boxed DateTime; a missing or null entry yields
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DateOfBirth { get {
                if (!CheckKeyAndValue(_dateOfBirthKey)) return DateTime.MinValue;
                return (DateTime)this[_dateOfBirthKey];
            }set { 
                AddEntry(_dateOfBirthKey, value); } }
        public EmployeePaymentPeriod PaymentPeriod { get {
                if (!CheckKeyAndValue(_paymentPeriodKey)) return EmployeePaymentPeriod.Monthly;
                // Convert.ToInt32 accepts both the enum stored by the setter and a plain number,
                // then casts to the enum; for example a stored 2L becomes
                // (EmployeePaymentPeriod)2. Missing or null falls back to Monthly.
                return (EmployeePaymentPeriod)Convert.ToInt32(this[_paymentPeriodKey]);  
            } set { 
                AddEntry(_paymentPeriodKey, value); } }
        /// <summary>
        /// These string getters index the dictionary directly, with no presence check, so the key
        /// must already have been set or the read throws KeyNotFoundException.
        /// </summary>
        public string ProvidersReference { get { return ((string)this[_providersRefKey]); } set { AddEntry(_providersRefKey, value); } }
        public string PayrollId { get { return ((string)this[_payrollIdKey]); } set { AddEntry(_payrollIdKey, value); } }
        public DateTime PayPeriodStart { get {
                if (!CheckKeyAndValue(_payPeriodStartKey)) return DateTime.MinValue;
                return (DateTime)this[_payPeriodStartKey];
            } set { 
                AddEntry(_payPeriodStartKey, value); } }
        public string EventType { get { return ((string)this[_eventTypeKey]); } set { AddEntry(_eventTypeKey, value); } }
        public int EnrolmentType { get {
                // -1 is returned when the entry is absent or null.
                if (!CheckKeyAndValue(_enrolmentTypeKey)) return -1;
                return Convert.ToInt32(this[_enrolmentTypeKey]);
            } set { 
                AddEntry(_enrolmentTypeKey, value); } }
        /// <summary>
        /// The decimal getters share one pattern: absent or null gives 0, otherwise
        /// Convert.ToDecimal, so a stored double 12.5 reads as 12.5M.
        /// </summary>
        public decimal PensionableEarnings { get {
                if (!CheckKeyAndValue(_pensionableEarningsKey)) return 0.0M;
                return Convert.ToDecimal(this[_pensionableEarningsKey]);
            } set { 
                AddEntry(_pensionableEarningsKey, value); } }
        public decimal EmployerContribution { get {
                if (!CheckKeyAndValue(_employerContKey)) return 0.0M;
                return Convert.ToDecimal(this[_employerContKey]);
            } set {
                AddEntry(_employerContKey, value); } }
        public decimal MemberContribution { get {
                if (!CheckKeyAndValue(_memberContKey)) return 0.0M;
                return Convert.ToDecimal(this[_memberContKey]);
            } set { 
                AddEntry(_memberContKey, value); } }
        public decimal PensionableEarningsAdjust { get {
                if (!CheckKeyAndValue(_pensionableEarningsAdjustKey)) return 0.0M;
                return Convert.ToDecimal(this[_pensionableEarningsAdjustKey]);
            } set { 
                AddEntry(_pensionableEarningsAdjustKey, value); } }
        public decimal EmployerContributionAdjust { get {
                if (!CheckKeyAndValue(_employerContAdjustKey)) return 0.0M;
                return Convert.ToDecimal(this[_employerContAdjustKey]);
            } set { 
                AddEntry(_employerContAdjustKey, value); } }
        public decimal MemberContributionAdjust { get {
                if (!CheckKeyAndValue(_memberContAdjustKey)) return 0.0M;
                return Convert.ToDecimal(this[_memberContAdjustKey]);
            } set { 
                AddEntry(_memberContAdjustKey, value); } }
        /// <summary>
        /// The cast needs a stored bool or null, and the key must exist; LogEntry below follows the
        /// same rule.
        /// </summary>
        public bool? OptOutNotice { get { return ((bool?)this[_optOutNoticeKey]); } set { AddEntry(_optOutNoticeKey, value); } }
        /// <summary>
        /// ToString accepts any stored type, but the entry must exist and be non-null.
        /// </summary>
        public string ReducedPaymentReason { get { return this[_reducedPaymentReasonKey].ToString(); } set { AddEntry(_reducedPaymentReasonKey, value); } }
        public ValidationResponse[] ValidationResults { get {
                // The entry's text is parsed as JSON into an array; if the parse yields some other
                // type, the as-cast returns null.
                if (CheckKeyAndValue("_validationResults"))
                    return Common.Services.Convert.FromJson(this["_validationResults"].ToString(), typeof(ValidationResponse[])) as ValidationResponse[];
                return null;
            } }
        public SubmissionProviderValidationResponse[] ProviderValidationResults { get {
                if (CheckKeyAndValue("_providerValidationResults"))
                    return Common.Services.Convert.FromJson(this["_providerValidationResults"].ToString(), typeof(SubmissionProviderValidationResponse[])) as SubmissionProviderValidationResponse[];
                return null;
            } }
        public DateTime ActiveMembershipAchieved { get {
                if (CheckKeyAndValue(_activeMembershipAchievedKey))
                    return (DateTime)this[_activeMembershipAchievedKey];
                return DateTime.MinValue;
            }
            set
            {
                AddEntry(_activeMembershipAchievedKey, value);
            } }
        public Dictionary<string, object> AdditionalData
        {
            get
            {
                // The as-cast means only a JObject entry is used; any other stored type, or no
                // entry, returns null.
                var additionalData = (ContainsKey("AdditionalData") ? this["AdditionalData"] : null) as JObject;
                if (additionalData != null)
                    try
                    {
                        // A conversion failure is swallowed and reported as null, so callers
                        // cannot tell it from a missing entry.
                        return additionalData.ToObject<Dictionary<string, object>>();
                    }
                    catch (Exception) { }
                return null;
            }
            set
            {
                // Copies each pair into a fresh JObject and stores it through the indexer,
                // replacing any earlier AdditionalData; the getter builds a new dictionary from it
                // on each read.
                var data = new JObject();
                foreach (string key in value.Keys)
                    data.Add(new JProperty(key, value[key]));
                this["AdditionalData"] = data;
            }
        }

        public bool? OperationResult
        {
            get
            {
                if (this.ContainsKey("_operationResult"))
                    return ((bool?)this["_operationResult"]);
                return null;
            }
        }

        public bool? LogEntry {
            get { return ((bool?)this[_logEntryKey]); }
            set { AddEntry(_logEntryKey, value); }
        }

        /// <summary>
        /// An ordinary auto-property rather than an entry, so it is not among the dictionary's
        /// keys.
        /// </summary>
        public int ExportId { get; set; }

        /// <summary>
        /// Attempts to add a new item to a dictionary new items and update existing items
        /// </summary>
        /// <param name="key">The key to use in the dictionary</param>
        /// <param name="value">The value to use in the dictionary</param>
        private void AddEntry(string key, object value)
        {
            // Add alone would throw on a duplicate key; checking first makes every setter an
            // add-or-replace.
            if (this.ContainsKey(key))
                this[key] = value;
            else
                this.Add(key, value);
        }

        /// <summary>
        /// Checks if a give key is present in the dictionary and it has a value associated wiht it
        /// </summary>
        /// <param name="key">The key to compare</param>
        /// <returns>True or false for the state of the key and its value. True = ke and vlaue present</returns>
        private bool CheckKeyAndValue(string key)
        {
            // True only when the key exists and its value is not null; getters use it to choose
            // their default.
            return ContainsKey(key) && this[key] != null;
        }
    }
}
