/*
 * Holds the settings of one pension scheme as a projected domain entity. Those settings are
 * provider and scheme references, qualifying and salary-sacrifice flags, employee and employer
 * deduction values with their contribution-type settings, earnings bands, a staging date and the
 * linked employee pensions. Every data member is serialized under its own property name except
 * Provider, which travels as AEProvider. Clone builds a new instance on the same State and assigns
 * properties one by one, while GetHashCode folds a fixed list of properties into a running value
 * through the SDK's Entity.Hash helper.
 */
namespace PensionProviders.DomainServices.Projections
{
    using SDK.CrossCutting;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;


    [DataContract]
    public class PensionScheme : BaseProjectedDomainEntity<PensionSchemeIdentifier>
    {
        [DataMember(Name = "PensionDescription"), JsonProperty(PropertyName ="PensionDescription")]
        public string PensionDescription { get; set; }

        [DataMember(Name = "ProviderName"), JsonProperty(PropertyName = "ProviderName")]
        public string ProviderName { get; set; }

        [DataMember(Name = "UUID"), JsonProperty(PropertyName = "UUID")]
        public string UUID { get; set; }

        [DataMember(Name = "QualifyingScheme"), JsonProperty(PropertyName = "QualifyingScheme")]
        public bool QualifyingScheme { get; set; }

        [DataMember(Name = "PensionType"), JsonProperty(PropertyName = "PensionType")]
        public PensionTypes PensionType { get; set; }

        [DataMember(Name = "ProvidersReference"), JsonProperty(PropertyName = "ProvidersReference")]
        public string ProvidersReference { get; set; }

        [DataMember(Name = "SchemeReference"), JsonProperty(PropertyName = "SchemeReference")]
        public string SchemeReference { get; set; }

        [DataMember(Name = "SalarySacrifice"), JsonProperty(PropertyName = "SalarySacrifice")]
        public bool SalarySacrifice { get; set; }

        [DataMember(Name = "UseQualifyingEarnings"), JsonProperty(PropertyName = "UseQualifyingEarnings")]
        public bool UseQualifyingEarnings { get; set; }

        [DataMember(Name = "IsEmployeeDeductionPercentageOrAmount"), JsonProperty(PropertyName = "IsEmployeeDeductionPercentageOrAmount")]
        public PensionContributionType IsEmployeeDeductionPercentageOrAmount { get; set; }

        /// <summary>
        /// Serialized as AEProvider, not Provider; payloads and stored documents must use that key,
        /// or the property stays null after reading.
        /// </summary>
        [DataMember(Name = "AEProvider"), JsonProperty(PropertyName = "AEProvider")]
        public string Provider { get; set; }

        [DataMember(Name = "EmployeePercentageOrAmountToDeduct"), JsonProperty(PropertyName = "EmployeePercentageOrAmountToDeduct")]
        public double? EmployeePercentageOrAmountToDeduct { get; set; }

        [DataMember(Name = "EmployerPercentageOrAmountToDeduct"), JsonProperty(PropertyName = "EmployerPercentageOrAmountToDeduct")]
        public double? EmployerPercentageOrAmountToDeduct { get; set; }

        [DataMember(Name = "ContractBased"), JsonProperty(PropertyName = "ContractBased")]
        public bool ContractBased { get; set; }

        [DataMember(Name = "IsEmployerDeductionPercentageOrAmount"), JsonProperty(PropertyName = "IsEmployerDeductionPercentageOrAmount")]
        public PensionContributionType IsEmployerDeductionPercentageOrAmount { get; set; }

        [DataMember(Name = "EmployeeBandOption"), JsonProperty(PropertyName = "EmployeeBandOption")]
        public PensionBandType EmployeeBandOption { get; set; }

        [DataMember(Name = "EmployeeLowerEarnings"), JsonProperty(PropertyName = "EmployeeLowerEarnings")]
        public double? EmployeeLowerEarnings { get; set; }

        [DataMember(Name = "EmployeeUpperEarnings"), JsonProperty(PropertyName = "EmployeeUpperEarnings")]
        public double? EmployeeUpperEarnings { get; set; }

        /// <summary>
        /// Nullable, so a scheme with no staging date is written as null rather than as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember(Name = "StagingDate"), JsonProperty(PropertyName = "StagingDate"), JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime? StagingDate { get; set; }

        /// <summary>
        /// No constructor creates this collection, so it is null until it is assigned or
        /// deserialized. Clone passes on the same collection object, so items added or removed
        /// through one instance show up in the other.
        /// </summary>
        [DataMember(Name = "EmployeePensions"), JsonProperty(PropertyName = "EmployeePensions")]
        public ICollection<EmployeePension> EmployeePensions { get; set; }

        /// <summary>
        /// Has no DataMember and is JsonIgnore'd, so it lives only in memory: neither serializer
        /// writes or restores it, and it reads as 0 after deserialization.
        /// </summary>
        [JsonIgnore]
        public int PensionReference { get; set; }

        /// <summary>
        /// The only constructor; every instance is tied to an IState given to the base class.
        /// </summary>
        public PensionScheme(IState state)
            : base(state)
        {
        }

        public override object Clone()
        {
            // The clone is built on this instance's State object rather than a copy of it, so both
            // share one state; the values, nullables, enums and immutable strings copied below are
            // independent afterwards.
            return new PensionScheme(State)
            {
                PensionDescription = PensionDescription,
                ProviderName = ProviderName,
                QualifyingScheme = QualifyingScheme,
                PensionType = PensionType,
                ProvidersReference = ProvidersReference,
                SchemeReference = SchemeReference,
                SalarySacrifice = SalarySacrifice,
                UseQualifyingEarnings = UseQualifyingEarnings,
                IsEmployeeDeductionPercentageOrAmount = IsEmployeeDeductionPercentageOrAmount,
                Provider = Provider,
                EmployeePercentageOrAmountToDeduct = EmployeePercentageOrAmountToDeduct,
                EmployerPercentageOrAmountToDeduct = EmployerPercentageOrAmountToDeduct,
                ContractBased = ContractBased,
                IsEmployerDeductionPercentageOrAmount = IsEmployerDeductionPercentageOrAmount,
                EmployeeBandOption = EmployeeBandOption,
                EmployeeLowerEarnings = EmployeeLowerEarnings,
                EmployeeUpperEarnings = EmployeeUpperEarnings,
                StagingDate = StagingDate,
                EmployeePensions = EmployeePensions
            };
        }

        public override int GetHashCode()
        {
            // The seed 37 is passed by ref, so each Hash call below folds one property into the
            // running value. Only properties listed here affect the result, so a property added to
            // the class leaves the hash unchanged unless a matching call is added too.
            int result = 37;
            SDK.DomainServices.Entity.Hash(ref result, PensionDescription);
            SDK.DomainServices.Entity.Hash(ref result, ProviderName);
            SDK.DomainServices.Entity.Hash(ref result, QualifyingScheme);
            SDK.DomainServices.Entity.Hash(ref result, PensionType);
            SDK.DomainServices.Entity.Hash(ref result, ProvidersReference);
            SDK.DomainServices.Entity.Hash(ref result, SchemeReference);
            SDK.DomainServices.Entity.Hash(ref result, SalarySacrifice);
            SDK.DomainServices.Entity.Hash(ref result, UseQualifyingEarnings);
            SDK.DomainServices.Entity.Hash(ref result, IsEmployeeDeductionPercentageOrAmount);
            SDK.DomainServices.Entity.Hash(ref result, Provider);
            SDK.DomainServices.Entity.Hash(ref result, EmployeePercentageOrAmountToDeduct);
            SDK.DomainServices.Entity.Hash(ref result, EmployerPercentageOrAmountToDeduct);
            SDK.DomainServices.Entity.Hash(ref result, ContractBased);
            SDK.DomainServices.Entity.Hash(ref result, IsEmployerDeductionPercentageOrAmount);
            SDK.DomainServices.Entity.Hash(ref result, EmployeeBandOption);
            SDK.DomainServices.Entity.Hash(ref result, EmployeeLowerEarnings);
            SDK.DomainServices.Entity.Hash(ref result, EmployeeUpperEarnings);
            SDK.DomainServices.Entity.Hash(ref result, StagingDate);
            SDK.DomainServices.Entity.Hash(ref result, EmployeePensions);
            return result;
        }

        /// <summary>
        /// Names PensionSchemeEntity as the entity type behind this projection.
        /// </summary>
        public override Type EntityType => typeof(PensionSchemeEntity);
    }
}
