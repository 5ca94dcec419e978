/*
 * Projects one employee's pension scheme membership onto EmployeePensionEntity. It holds the
 * nested Employee, the pension histories and the auto-enrolment records next to contribution
 * amounts, override settings, leave and deferral dates and pensionable earnings. Each property is
 * marked for both DataContract and Json.NET serialization, and most nullable dates go through
 * IsoDateTimeConverter. DateJoinedQualifyingPensionScheme is read from _uid, not stored. Clone and
 * GetHashCode each cover the same thirty scalar properties and leave out the nested Employee and
 * the two collections.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using Employee = PensionProviders.DomainServices.Projections.Employee;

namespace PensionProviders.DomainServices.Projections
{
	/// <summary>
	/// Implementation of IEmployeePension.
	/// </summary>
	[DataContract]
	public partial class EmployeePension : BaseProjectedDomainEntity<EmployeePensionIdentifier>
	{
		#region Constructors

		/// <summary>
		/// Passes the state to the base and sets no property, so nullable amounts and dates start
		/// as null and flags as false.
		/// </summary>
		public EmployeePension(IState state)
			: base(state)
		{ }

		#endregion

		#region Auto-Generated Properties

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.Employee
		/// </summary>
		[DataMember]
		[JsonProperty("Employee")]
		public Employee Employee { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.PensionHistories
		/// </summary>
		[DataMember]
		[JsonProperty("PensionHistories")]
		public System.Collections.Generic.ICollection<PensionHistory> PensionHistories { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.AutoEnrolments
		/// </summary>
		[DataMember]
		[JsonProperty("AutoEnrolments")]
		public AutoEnrolment[] AutoEnrolments { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.LeftScheme
		/// </summary>
		[DataMember]
		[JsonProperty("LeftScheme")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? LeftScheme { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.EmployeeAmount
		/// </summary>
		[DataMember]
		[JsonProperty("EmployeeAmount")]
		public double? EmployeeAmount { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.EmployerAmount
		/// </summary>
		[DataMember]
		[JsonProperty("EmployerAmount")]
		public double? EmployerAmount { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.SalarySacrificeAmount
		/// </summary>
		[DataMember]
		[JsonProperty("SalarySacrificeAmount")]
		public double? SalarySacrificeAmount { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.EmployeeAmountAdvanced
		/// </summary>
		[DataMember]
		[JsonProperty("EmployeeAmountAdvanced")]
		public double? EmployeeAmountAdvanced { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.EmployerAmountAdvanced
		/// </summary>
		[DataMember]
		[JsonProperty("EmployerAmountAdvanced")]
		public double? EmployerAmountAdvanced { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.SalarySacrificeAmountAdvanced
		/// </summary>
		[DataMember]
		[JsonProperty("SalarySacrificeAmountAdvanced")]
		public double? SalarySacrificeAmountAdvanced { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.PrimaryScheme
		/// </summary>
		[DataMember]
		[JsonProperty("PrimaryScheme")]
		public bool PrimaryScheme { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.EmployeeSchemeReference
		/// </summary>
		[DataMember]
		[JsonProperty("EmployeeSchemeReference")]
		public string EmployeeSchemeReference { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.OverrideCompanyScheme
		/// </summary>
		[DataMember]
		[JsonProperty("OverrideCompanyScheme")]
		public bool OverrideCompanyScheme { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.LocalEmployerPercentageFixFlag
		/// </summary>
		[DataMember]
		[JsonProperty("LocalEmployerPercentageFixFlag")]
		public PensionContributionType LocalEmployerPercentageFixFlag { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.LocalEmployerPercentageFixAmount
		/// </summary>
		[DataMember]
		[JsonProperty("LocalEmployerPercentageFixAmount")]
		public double? LocalEmployerPercentageFixAmount { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.LocalEmployeePercentageFixFlag
		/// </summary>
		[DataMember]
		[JsonProperty("LocalEmployeePercentageFixFlag")]
		public PensionContributionType LocalEmployeePercentageFixFlag { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.LocalEmployeePercentageFixAmount
		/// </summary>
		[DataMember]
		[JsonProperty("LocalEmployeePercentageFixAmount")]
		public double? LocalEmployeePercentageFixAmount { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.EmployeeOverrideAmount
		/// </summary>
		[DataMember]
		[JsonProperty("EmployeeOverrideAmount")]
		public double? EmployeeOverrideAmount { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.EmployerOverrideAmount
		/// </summary>
		[DataMember]
		[JsonProperty("EmployerOverrideAmount")]
		public double? EmployerOverrideAmount { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.DeferredLeftScheme
		/// </summary>
		[DataMember]
		[JsonProperty("DeferredLeftScheme")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? DeferredLeftScheme { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.ActiveMembershipAchieved
		/// </summary>
		[DataMember]
		[JsonProperty("ActiveMembershipAchieved")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? ActiveMembershipAchieved { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.Override
		/// </summary>
		[DataMember]
		[JsonProperty("Override")]
		public PensionOverrideType Override { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.AVCAmount
		/// </summary>
		[DataMember]
		[JsonProperty("AVCAmount")]
		public double? AVCAmount { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.AVCAmountAdvanced
		/// </summary>
		[DataMember]
		[JsonProperty("AVCAmountAdvanced")]
		public double? AVCAmountAdvanced { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.DeferredEmployeeAmount
		/// </summary>
		[DataMember]
		[JsonProperty("DeferredEmployeeAmount")]
		public double? DeferredEmployeeAmount { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.DeferredEmployerAmount
		/// </summary>
		[DataMember]
		[JsonProperty("DeferredEmployerAmount")]
		public double? DeferredEmployerAmount { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.DeductDeferredAmounts
		/// </summary>
		[DataMember]
		[JsonProperty("DeductDeferredAmounts")]
		public bool DeductDeferredAmounts { get; set; }
      
		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.ProviderNotifiedJoined
		/// </summary>
		[DataMember]
		[JsonProperty("ProviderNotifiedJoined")]
		public bool ProviderNotifiedJoined { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePensionDataProxy.ProviderNotifiedLeft
		/// </summary>
		[DataMember]
		[JsonProperty("ProviderNotifiedLeft")]
		public bool ProviderNotifiedLeft { get; set; }

        /// <summary>
        /// Goes through SimpleDateConverter instead of the IsoDateTimeConverter used on the other
        /// dates, so its JSON form follows that converter.
        /// </summary>
        [JsonConverter(typeof(SimpleDateConverter))]
        [DataMember]
        [JsonProperty("DateJoinedQualifyingPensionScheme")]
        public DateTime DateJoinedQualifyingPensionScheme
        {
            get
            {
                // The value always comes from the JoinedScheme member of _uid, so it cannot be set
                // apart from that field.
                return _uid.JoinedScheme;
            }
            // Assignments compile and serializers can write to the property, but any value given,
            // including one read from JSON, is thrown away, and the getter keeps returning
            // _uid.JoinedScheme.
            set
            {}
        }

		/// <summary>
		/// Auto-generated implementation of IEmployeePension.EmployeePensionableEarnings
		/// </summary>
		[DataMember]
		[JsonProperty("EmployeePensionableEarnings")]
		public double? EmployeePensionableEarnings { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePension.EmployerPensionableEarnings
		/// </summary>
		[DataMember]
		[JsonProperty("EmployerPensionableEarnings")]
		public double? EmployerPensionableEarnings { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePension.EmployeePensionableEarningsAdvanced
		/// </summary>
		[DataMember]
		[JsonProperty("EmployeePensionableEarningsAdvanced")]
		public double? EmployeePensionableEarningsAdvanced { get; set; }

		/// <summary>
		/// Auto-generated implementation of IEmployeePension.EmployerPensionableEarningsAdvanced
		/// </summary>
		[DataMember]
		[JsonProperty("EmployerPensionableEarningsAdvanced")]
		public double? EmployerPensionableEarningsAdvanced { get; set; }
		#endregion

		#region Clone() Implementation

		/// <summary>
		/// Lists each property by name instead of taking a memberwise copy, so a new scalar
		/// property is missing from clones until it is added here and to GetHashCode.
		/// </summary>
		public override object Clone()
		{
			// Builds a fresh instance on the same State and copies thirty values; Employee,
			// PensionHistories and AutoEnrolments are not copied into the clone.
			return new EmployeePension(State)
			{
			LeftScheme									= LeftScheme,
			EmployeeAmount								= EmployeeAmount,
			EmployerAmount								= EmployerAmount,
			SalarySacrificeAmount						= SalarySacrificeAmount,
			EmployeeAmountAdvanced						= EmployeeAmountAdvanced,
			EmployerAmountAdvanced						= EmployerAmountAdvanced,
			SalarySacrificeAmountAdvanced				= SalarySacrificeAmountAdvanced,
			PrimaryScheme								= PrimaryScheme,
			EmployeeSchemeReference						= EmployeeSchemeReference,
			OverrideCompanyScheme						= OverrideCompanyScheme,
			LocalEmployerPercentageFixFlag				= LocalEmployerPercentageFixFlag,
			LocalEmployerPercentageFixAmount			= LocalEmployerPercentageFixAmount,
			LocalEmployeePercentageFixFlag				= LocalEmployeePercentageFixFlag,
			LocalEmployeePercentageFixAmount			= LocalEmployeePercentageFixAmount,
			EmployeeOverrideAmount						= EmployeeOverrideAmount,
			EmployerOverrideAmount						= EmployerOverrideAmount,
			DeferredLeftScheme							= DeferredLeftScheme,
			ActiveMembershipAchieved					= ActiveMembershipAchieved,
			Override									= Override,
			AVCAmount									= AVCAmount,
			AVCAmountAdvanced							= AVCAmountAdvanced,
			DeferredEmployeeAmount						= DeferredEmployeeAmount,
			DeferredEmployerAmount						= DeferredEmployerAmount,
			DeductDeferredAmounts						= DeductDeferredAmounts,
			ProviderNotifiedJoined						= ProviderNotifiedJoined,
			ProviderNotifiedLeft						= ProviderNotifiedLeft,
			EmployeePensionableEarnings					= EmployeePensionableEarnings,
			EmployerPensionableEarnings					= EmployerPensionableEarnings,
			EmployeePensionableEarningsAdvanced			= EmployeePensionableEarningsAdvanced,
			EmployerPensionableEarningsAdvanced			= EmployerPensionableEarningsAdvanced
	};
		}

		#endregion

		#region Auto-Generated Entity

		public override Type EntityType
		{
			// Reports EmployeePensionEntity as the entity type behind this projection.
			get { return typeof (EmployeePensionEntity); }
		}

		#endregion

		#region Auto-Generated GetHashCode() Implementation

		public override Int32 GetHashCode()
		{
			// Seed for the running hash that each Entity.Hash call below updates through its ref
			// argument.
			const int seed = 37;
			int hash = seed;

			// The same thirty properties that Clone copies are folded in here, though in a
			// different order; the order is fixed, so equal values give the same result from one
			// call to the next.
			Entity.Hash(ref hash, ProviderNotifiedJoined);
			Entity.Hash(ref hash, LeftScheme);
			Entity.Hash(ref hash, ProviderNotifiedLeft);
			// Only scalar values feed the hash, so two instances that differ only in Employee,
			// PensionHistories, AutoEnrolments or DateJoinedQualifyingPensionScheme hash alike.
			Entity.Hash(ref hash, EmployeeAmount);
			Entity.Hash(ref hash, EmployerAmount);
			Entity.Hash(ref hash, AVCAmount);
			Entity.Hash(ref hash, SalarySacrificeAmount);
			Entity.Hash(ref hash, EmployeeAmountAdvanced);
			Entity.Hash(ref hash, EmployerAmountAdvanced);
			Entity.Hash(ref hash, AVCAmountAdvanced);
			Entity.Hash(ref hash, SalarySacrificeAmountAdvanced);
			Entity.Hash(ref hash, PrimaryScheme);
			// EmployeeSchemeReference is the only string in the set and may be null when it
			// reaches Entity.Hash.
			Entity.Hash(ref hash, EmployeeSchemeReference);
			Entity.Hash(ref hash, OverrideCompanyScheme);
			// Each local flag is hashed next to its amount, the employer pair first and then the
			// employee pair.
			Entity.Hash(ref hash, LocalEmployerPercentageFixFlag);
			Entity.Hash(ref hash, LocalEmployerPercentageFixAmount);
			Entity.Hash(ref hash, LocalEmployeePercentageFixFlag);
			Entity.Hash(ref hash, LocalEmployeePercentageFixAmount);
			Entity.Hash(ref hash, Override);
			Entity.Hash(ref hash, EmployeeOverrideAmount);
			Entity.Hash(ref hash, EmployerOverrideAmount);
			// Every value here can be changed, so the hash changes whenever one of these
			// properties is set; an instance kept in a hashed collection must not be changed while
			// it is stored there.
			Entity.Hash(ref hash, DeductDeferredAmounts);
			Entity.Hash(ref hash, DeferredEmployeeAmount);
			Entity.Hash(ref hash, DeferredEmployerAmount);
			Entity.Hash(ref hash, DeferredLeftScheme);
			Entity.Hash(ref hash, ActiveMembershipAchieved);
			// The four pensionable-earnings values come last; a new property added to Clone should
			// also be folded in here so the two stay in step.
			Entity.Hash(ref hash, EmployeePensionableEarnings);
			Entity.Hash(ref hash, EmployerPensionableEarnings);
			Entity.Hash(ref hash, EmployeePensionableEarningsAdvanced);
			Entity.Hash(ref hash, EmployerPensionableEarningsAdvanced);

			// Returns the final value; neither State nor the identifier is mixed in, so entities
			// with equal scalar values but different identities get the same hash.
			return hash;
		}

		#endregion

	}
}
