using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PensionProviders.DomainServices.Interfaces.DataProxies.Navigation;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace PensionProviders.DomainServices.Projections
{
	/// <summary>
	/// Implementation of IEmployee.
	/// </summary>
	[DataContract]
	public class Employee : BaseProjectedDomainEntity<EmployeeIdentifier>
	{
		#region Constructors

		/// <summary>
		/// All members start at their defaults. Strings, nullable dates, UpdateHistories and
		/// Additionaldata start null and are only filled by assignment or deserialisation.
		/// </summary>
		public Employee(IState state)
			: base(state)
		{ }

		#endregion

		#region Auto-Generated Properties

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.Reference
		/// </summary>
		[DataMember]
		[JsonProperty("Reference")]
		public int Reference { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.Surname
		/// </summary>
		[DataMember]
		[JsonProperty("Surname")]
		public string Surname { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.Forename
		/// </summary>
		[DataMember]
		[JsonProperty("Forename")]
		public string Forename { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.Title
		/// </summary>
		[DataMember]
		[JsonProperty("Title")]
		public string Title { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.Initials
		/// </summary>
		[DataMember]
		[JsonProperty("Initials")]
		public string Initials { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.Gender
		/// </summary>
		[DataMember]
		[JsonProperty("Gender")]
		public Gender Gender { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.NICategory
		/// </summary>
		[DataMember]
		[JsonProperty("NICategory")]
		public NICategory NICategory { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.TaxCode
		/// </summary>
		[DataMember]
		[JsonProperty("TaxCode")]
		public string TaxCode { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.NINumber
		/// </summary>
		[DataMember]
		[JsonProperty("NINumber")]
		public string NINumber { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.WorksNumber
		/// </summary>
		[DataMember]
		[JsonProperty("WorksNumber")]
		public string WorksNumber { get; set; }

        /// <summary>
        /// Auto-generated implementation of IJsonEmployeeDataProxy.PayrollId
        /// </summary>
        [DataMember]
        [JsonProperty("PayrollId")]
        public string PayrollId { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.PaymentPeriod
		/// </summary>
		[DataMember]
		[JsonProperty("PaymentPeriod")]
		public EmployeePaymentPeriod PaymentPeriod { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.DateOfBirth
		/// </summary>
		[DataMember]
		[JsonProperty("DateOfBirth")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? DateOfBirth { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.NonUKWorker
		/// </summary>
		[DataMember]
		[JsonProperty("NonUKWorker")]
		public bool NonUKWorker { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.LastProcessedDate
		/// </summary>
		[DataMember]
		[JsonProperty("LastProcessedDate")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? LastProcessedDate { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.WorkStartDate
		/// </summary>
		[DataMember]
		[JsonProperty("WorkStartDate")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? WorkStartDate { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.WorkEndDate
		/// </summary>
		[DataMember]
		[JsonProperty("WorkEndDate")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? WorkEndDate { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.PayStatus
		/// </summary>
		[DataMember]
		[JsonProperty("PayStatus")]
		public PayStatus PayStatus { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.PersonalEmail
		/// </summary>
		[DataMember]
		[JsonProperty("PersonalEmail")]
		public string PersonalEmail { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.AddressLine1
		/// </summary>
		[DataMember]
		[JsonProperty("AddressLine1")]
		public string AddressLine1 { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.AddressLine2
		/// </summary>
		[DataMember]
		[JsonProperty("AddressLine2")]
		public string AddressLine2 { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.AddressLine3
		/// </summary>
		[DataMember]
		[JsonProperty("AddressLine3")]
		public string AddressLine3 { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.AddressLine4
		/// </summary>
		[DataMember]
		[JsonProperty("AddressLine4")]
		public string AddressLine4 { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.AddressLine5
		/// </summary>
		[DataMember]
		[JsonProperty("AddressLine5")]
		public string AddressLine5 { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.PostCode
		/// </summary>
		[DataMember]
		[JsonProperty("PostCode")]
		public string PostCode { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.Country
		/// </summary>
		[DataMember]
		[JsonProperty("Country")]
		public string Country { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.EmailSetup
		/// </summary>
		[DataMember]
		[JsonProperty("EmailSetup")]
		public bool EmailSetup { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.WorkEmail
		/// </summary>
		[DataMember]
		[JsonProperty("WorkEmail")]
		public string WorkEmail { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.BasicSalary
		/// </summary>
		[DataMember]
		[JsonProperty("BasicSalary")]
		public double BasicSalary { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.ForceExtendedOptOutPeriod
		/// </summary>
		[DataMember]
		[JsonProperty("ForceExtendedOptOutPeriod")]
		public bool ForceExtendedOptOutPeriod { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.EndDateOfEmployment
		/// </summary>
		[DataMember]
		[JsonProperty("EndDateOfEmployment")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? EndDateOfEmployment { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.JobholderInformationToPensionSchemeGiven
		/// </summary>
		[DataMember]
		[JsonProperty("JobholderInformationToPensionSchemeGiven")]
		public Object JobholderInformationToPensionSchemeGiven { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.FirstEnrolmentDate
		/// </summary>
		[DataMember]
		[JsonProperty("FirstEnrolmentDate")]
		public Object FirstEnrolmentDate { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.UpdateHistories
		/// </summary>
		[DataMember]
		[JsonProperty("UpdateHistories")]
		public UpdateHistory[] UpdateHistories { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.AEStatus
		/// </summary>
		[DataMember]
		[JsonProperty("AEStatus")]
		public AEStatus AEStatus { get; set; }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.RetirementAge
		/// </summary>
		[DataMember]
		[JsonProperty("RetirementAge")]
		public int? RetirementAge { get; set; }

        /// <summary>
        /// Auto-generated implementation of IJsonEmployeeDataProxy.Deceased
        /// </summary>
        [DataMember]
        [JsonProperty("Deceased")]
        public bool Deceased
        {
            // Deceased is serialised under the same name and defaults to false when the JSON omits
            // it.
            get; set;
        }

		/// <summary>
		/// Auto-generated implementation of IJsonEmployeeDataProxy.Additionaldata
		/// </summary>
		[DataMember]
		[JsonProperty("Additionaldata")]
        public Dictionary<string, object> Additionaldata
        {
            // The values are typed object, so after a JSON round trip they come back as whatever
            // types Newtonsoft.Json chooses for them, such as long, double, string or JObject,
            // rather than their original types. The dictionary itself is null unless it is
            // assigned or present in the data.
            get; set;
        }
		#endregion

		#region Auto-Generated Entity

		/// <summary>
		/// A shallow copy: the copy shares State, the update histories, the AE status and the
		/// additional data.
		/// </summary>
		public override object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>
		/// Names the entity type this projection maps to. JobholderInformationToPensionSchemeGiven
		/// and FirstEnrolmentDate are typed object and carry no date converter. After
		/// deserialisation they therefore hold whatever Newtonsoft.Json produced, not necessarily a
		/// DateTime.
		/// </summary>
		public override Type EntityType
		{
			get { return typeof(EmployeeEntity); }
		}

		#endregion
	}
}
