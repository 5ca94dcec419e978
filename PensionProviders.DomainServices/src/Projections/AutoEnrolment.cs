using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace PensionProviders.DomainServices.Projections
{
	/// <summary>
	/// Implementation of IAutoEnrolment.
	/// </summary>
	[DataContract]
	public class AutoEnrolment : BaseProjectedDomainEntity<EmployeeAutoEnrolmentIdentifier>
	{
		/// <summary>
		/// The state is handed to the base class, and Clone in the sibling projections passes the
		/// same State to the copy.
		/// </summary>
		public AutoEnrolment(IState state) : base(state)
		{
		}

		/// <summary>
		/// Auto-generated implementation of IAutoEnrolmentDataProxy.DateCompleted
		/// </summary>
		[DataMember]
		[JsonProperty("DateCompleted")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? DateCompleted { get; set; }

		/// <summary>
		/// Auto-generated implementation of IAutoEnrolmentDataProxy.DateLogged
		/// </summary>
		[DataMember]
		[JsonProperty("DateLogged")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime DateLogged { get; set; }

		/// <summary>
		/// Auto-generated implementation of IAutoEnrolmentDataProxy.Type
		/// </summary>
		[DataMember]
		[JsonProperty("EnrolmentType")]
		public EmployeeAutoEnrolmentType EnrolmentType { get; set; }

		#region Auto-Generated Entity

		/// <summary>
		/// A shallow copy sharing State; every property is a value.
		/// </summary>
		public override object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>
		/// Names the entity type this projection maps to. DateCompleted stays null until
		/// completion, while DateLogged is non-nullable and so is always serialised with a value.
		/// </summary>
		public override Type EntityType
		{
			get { return typeof (EmployeeAutoEnrolmentEntity); }
		}

		#endregion
	}
}
