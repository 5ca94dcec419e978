/*
 * Projected view of an employee's auto-enrolment and job-holder status, keyed by
 * EmployeePayValuesIdentifier and serialised through both DataContract and Json.NET attributes.
 */
using System;
using Newtonsoft.Json;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System.Runtime.Serialization;

namespace PensionProviders.DomainServices.Projections
{
    [DataContract]
    public class AEStatus : SDK.DomainServices.Projections.BaseProjectedDomainEntity<EmployeePayValuesIdentifier>
    {
        /// <summary>
        /// Both attributes are needed: DataMember serves DataContract serialisers, while
        /// JsonProperty fixes the name Json.NET uses.
        /// </summary>
        [DataMember]
        [JsonProperty("AutoEnrolmentStatus")]
        public AutoEnrolmentStatus AutoEnrolmentStatus { get; set; }

        [DataMember]
        [JsonProperty("JobHolderStatus")]
        public JobHolderStatus JobHolderStatus { get; set; }

        public AEStatus(IState state)
            : base(state)
        {


        }

        public override object Clone()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reports EmployeePayValuesEntity as the type this projection is backed by.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(EmployeePayValuesEntity); }
        }
    }
}
