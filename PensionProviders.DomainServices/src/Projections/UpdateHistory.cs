/*
 * Holds one update history record as a projected domain entity. It covers the period's start, end
 * and process dates, job holder and auto-enrolment statuses, qualifying and pensionable earnings,
 * and employer, employee and AVC pension amounts, each split into current and holiday figures,
 * plus holiday flags. Unlike PensionHistory, the period dates here are plain stored properties
 * that are serialized, not derived from the identifier. Clone is a memberwise copy.
 */
namespace PensionProviders.DomainServices.Projections
{
    using SDK.CrossCutting;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;
    using System;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [DataContract]
    public class UpdateHistory : BaseProjectedDomainEntity<UpdateHistoryIdentifier>
    {
        /// <summary>
        /// Only ProcessDate carries IsoDateTimeConverter, so PeriodStart and PeriodEnd use each
        /// serializer's default DateTime handling.
        /// </summary>
        [DataMember(Name = "PeriodStart"), JsonProperty(PropertyName = "PeriodStart")]
        public DateTime PeriodStart { get; set; }

        [DataMember(Name = "PeriodEnd"), JsonProperty(PropertyName = "PeriodEnd")]
        public DateTime PeriodEnd { get; set; }

        [DataMember(Name = "ProcessDate"), JsonProperty(PropertyName = "ProcessDate"), JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime ProcessDate { get; set; }

        [DataMember(Name = "JobHolderStatus"), JsonProperty(PropertyName = "JobHolderStatus")]
        public JobHolderStatus JobHolderStatus { get; set; }

        [DataMember(Name = "AutoEnrolmentStatus"), JsonProperty(PropertyName = "AutoEnrolmentStatus")]
        public AutoEnrolmentStatus AutoEnrolmentStatus { get; set; }

        [DataMember(Name = "QualifyingEarnings"), JsonProperty(PropertyName = "QualifyingEarnings")]
        public double? QualifyingEarnings { get; set; }

        /// <summary>
        /// The class is a DataContract, which makes serialization opt-in for both serializers; with
        /// no DataMember or JsonProperty this value is skipped, lost on any round trip, and reads
        /// back as null.
        /// </summary>
        public double? QualifyingEarningsHol { get; set; }

        [DataMember(Name = "QualifyingEarningsBelowAEThreshold"), JsonProperty(PropertyName = "QualifyingEarningsBelowAEThreshold")]
        public double? QualifyingEarningsBelowAEThreshold { get; set; }

        [DataMember(Name = "EmployerPensionCurrent"), JsonProperty(PropertyName = "EmployerPensionCurrent")]
        public double? EmployerPensionCurrent { get; set; }

        [DataMember(Name = "EmployerPensionHoliday"), JsonProperty(PropertyName = "EmployerPensionHoliday")]
        public double? EmployerPensionHoliday { get; set; }

        [DataMember(Name = "EmployeePensionCurrent"), JsonProperty(PropertyName = "EmployeePensionCurrent")]
        public double? EmployeePensionCurrent { get; set; }

        [DataMember(Name = "EmployeePensionHoliday"), JsonProperty(PropertyName = "EmployeePensionHoliday")]
        public double? EmployeePensionHoliday { get; set; }

        [DataMember(Name = "AVCAmountCurrent"), JsonProperty(PropertyName = "AVCAmountCurrent")]
        public double? AVCAmountCurrent { get; set; }

        [DataMember(Name = "AVCAmountHoliday"), JsonProperty(PropertyName = "AVCAmountHoliday")]
        public double? AVCAmountHoliday { get; set; }

        [DataMember(Name = "PaymentPeriod"), JsonProperty(PropertyName = "PaymentPeriod")]
        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        [DataMember(Name = "Pensionable"), JsonProperty(PropertyName = "Pensionable")]
        public double? Pensionable { get; set; }

        [DataMember(Name = "GrossForSalarySacrifice"), JsonProperty(PropertyName = "GrossForSalarySacrifice")]
        public double? GrossForSalarySacrifice { get; set; }

        [DataMember(Name = "OnHoliday"), JsonProperty(PropertyName = "OnHoliday")]
        public bool OnHoliday { get; set; }

        /// <summary>
        /// Nullable, so null stays distinct from a holiday period of 0.
        /// </summary>
        [DataMember(Name = "HolidayPeriod"), JsonProperty(PropertyName = "HolidayPeriod")]
        public short? HolidayPeriod { get; set; }

        public UpdateHistory(IState state)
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
        /// Names UpdateHistoryEntity as the entity type behind this projection.
        /// </summary>
        public override Type EntityType => typeof(UpdateHistoryEntity);
    }
}
