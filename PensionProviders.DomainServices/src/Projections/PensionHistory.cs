/*
 * Holds one pension history record as a projected domain entity. The record carries contribution,
 * advanced, deferred and pensionable-earnings amounts plus flags, each serialized under its own
 * name by both the data-contract serializer and Json.NET. The period is not stored: PeriodStart
 * and PeriodEnd re-parse the identifier's HistoryRef on every read, taking the ddMMyyyy digits
 * between the first and last '/' and after the last '/'. Either one returns DateTime.MinValue when
 * its slice does not parse.
 */
namespace PensionProviders.DomainServices.Projections
{
    using SDK.CrossCutting;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [DataContract]
    public class PensionHistory : BaseProjectedDomainEntity<PensionHistoryIdentifier>
    {
        /// <summary>
        /// IsoDateTimeConverter applies only to Json.NET, which writes ProcessDate as ISO 8601
        /// text; the data-contract serializer ignores this attribute and uses its own DateTime
        /// format.
        /// </summary>
        [DataMember(Name = "ProcessDate"), JsonProperty(PropertyName = "ProcessDate"), JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime ProcessDate { get; set; }

        /// <summary>
        /// The amounts are double? so an absent value stays null through both serializers instead
        /// of turning into 0.
        /// </summary>
        [DataMember(Name = "EmployeeContributionAmount"), JsonProperty(PropertyName = "EmployeeContributionAmount")]
        public double? EmployeeContributionAmount { get; set; }

        [DataMember(Name = "EmployerContributionAmount"), JsonProperty(PropertyName = "EmployerContributionAmount")]
        public double? EmployerContributionAmount { get; set; }

        [DataMember(Name = "EmployeeAdditionalVoluntaryContributionAmount"), JsonProperty(PropertyName = "EmployeeAdditionalVoluntaryContributionAmount")]
        public double? EmployeeAdditionalVoluntaryContributionAmount { get; set; }

        [DataMember(Name = "SalarySacrificeAmount"), JsonProperty(PropertyName = "SalarySacrificeAmount")]
        public double? SalarySacrificeAmount { get; set; }

        [DataMember(Name = "EmployeeAdvancedAmount"), JsonProperty(PropertyName = "EmployeeAdvancedAmount")]
        public double? EmployeeAdvancedAmount { get; set; }

        [DataMember(Name = "EmployerAdvancedAmount"), JsonProperty(PropertyName = "EmployerAdvancedAmount")]
        public double? EmployerAdvancedAmount { get; set; }

        [DataMember(Name = "AdditionalVoluntaryContributionAdvancedamount"), JsonProperty(PropertyName = "AdditionalVoluntaryContributionAdvancedamount")]
        public double? AdditionalVoluntaryContributionAdvancedamount { get; set; }

        [DataMember(Name = "SalarySacrificeAdvancedAmount"), JsonProperty(PropertyName = "SalarySacrificeAdvancedAmount")]
        public double? SalarySacrificeAdvancedAmount { get; set; }

        [DataMember(Name = "Description"), JsonProperty(PropertyName = "Description")]
        public string Description { get; set; }

        [DataMember(Name = "DeductDeferredAmounts"), JsonProperty(PropertyName = "DeductDeferredAmounts")]
        public bool DeductDeferredAmounts { get; set; }

        [DataMember(Name = "DeferredEmployeeAmount"), JsonProperty(PropertyName = "DeferredEmployeeAmount")]
        public double? DeferredEmployeeAmount { get; set; }

        [DataMember(Name = "DeferredEmployerAmount"), JsonProperty(PropertyName = "DeferredEmployerAmount")]
        public double? DeferredEmployerAmount { get; set; }

        [DataMember(Name = "EmployeeReference"), JsonProperty(PropertyName = "EmployeeReference")]
        public int EmployeeReference { get; set; }

        [DataMember(Name = "UseQualifyingEarnings"), JsonProperty(PropertyName = "UseQualifyingEarnings")]
        public bool UseQualifyingEarnings { get; set; }

        [DataMember(Name = "SalarySacrifice"), JsonProperty(PropertyName = "SalarySacrifice")]
        public bool SalarySacrifice { get; set; }

        [DataMember(Name = "EmployeePensionableEarnings"), JsonProperty(PropertyName = "EmployeePensionableEarnings")]
        public double? EmployeePensionableEarnings { get; set; }

        [DataMember(Name = "EmployerPensionableEarnings"), JsonProperty(PropertyName = "EmployerPensionableEarnings")]
        public double? EmployerPensionableEarnings { get; set; }

        [DataMember(Name = "EmployeePensionableEarningsAdvanced"), JsonProperty(PropertyName = "EmployeePensionableEarningsAdvanced")]
        public double? EmployeePensionableEarningsAdvanced { get; set; }

        [DataMember(Name = "EmployerPensionableEarningsAdvanced"), JsonProperty(PropertyName = "EmployerPensionableEarningsAdvanced")]
        public double? EmployerPensionableEarningsAdvanced { get; set; }

        /// <summary>
        /// Has no DataMember and is JsonIgnore'd, so it is never written or restored; it follows
        /// any change to HistoryRef because it is parsed again on each read.
        /// </summary>
        [JsonIgnore]
        public DateTime PeriodStart
        {
            get
            {
                // HistoryRef must be non-null and hold at least two '/' characters; with a single
                // slash at index 3, start is 4 and the length is 3 - 4 = -1, so Substring throws
                // instead of returning MinValue.
                var reference = TypedUID.HistoryRef;
                int start = reference.IndexOf('/') + 1;
                // For ref/01042024/30042024 the first slash is at 3 and the last at 12, so start
                // is 4 and the 8 characters taken are 01042024.
                string dateString = reference.Substring(start, reference.LastIndexOf('/') - start);
                // Separators are added so "01042024" becomes "01/04/2024" for TryParse; the digits
                // are read as day, month, then year.
                dateString = InsertDateSeparators(dateString);

                // If it's not valid return a Min Value
                if (!DateTime.TryParseExact(dateString, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime historyDate))
                {
                    // A slice that is not a real date, such as 31022024 giving 31/02/2024, ends
                    // here, as does any slice that isn't exactly two, two and four digits once
                    // separators are in.
                    return DateTime.MinValue;
                }

                return historyDate;
            }
        }

        [JsonIgnore]
        public DateTime PeriodEnd
        {
            get
            {
                var reference = TypedUID.HistoryRef;
                // For ref/01042024/30042024 start is 13, and 30042024 parses to 30 April 2024; a
                // reference with no '/' gives start 0, so the whole string is parsed as the end
                // date.
                int start = reference.LastIndexOf('/') + 1;
                string dateString = reference.Substring(start, reference.Length - start);
                dateString = InsertDateSeparators(dateString);

                // If it's not valid return a Min Value
                if (!DateTime.TryParseExact(dateString, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime historyDate))
                {
                    return DateTime.MinValue;
                }

                return historyDate;
            }
        }

        public PensionHistory(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// A shallow copy sharing State; every property is a value.
        /// </summary>
        public override object Clone()
        {
            // Fields declared in the base class are copied as they stand too, not only the
            // properties declared here.
            return MemberwiseClone();
        }

        /// <summary>
        /// Names PensionHistoryEntity as the entity type behind this projection.
        /// </summary>
        public override Type EntityType => typeof(PensionHistoryEntity);

        /// <summary>
        /// Inserting at 4 first matters: the later insert at 2 shifts that slash to 5, which is
        /// where it belongs, whereas inserting at 2 first would give 01/0/42024. A slice shorter
        /// than four characters makes Insert throw, since index 4 is past its end.
        /// </summary>
        private string InsertDateSeparators(string dateString)
        {
            string slash = "/";
            return dateString.Insert(4, slash).Insert(2, slash);
        }
    }
}
