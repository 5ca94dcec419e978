/*
 * Rate plan registered with the SData collection ratePlans, marked both Serializable and
 * DataContract.
 */
using System;
using System.Runtime.Serialization;
using Sage.Framework.SData;
using Sage.IntegratedPayments.Service;
using Sage.IntegratedPayments.Service.Model;

namespace Sage.IntegratedPayments.Service
{
    [Serializable]
    [DataContract]
    [SMECollection ( "ratePlans" )]
    public class RatePlan 
        : IRatePlan {

        /// <summary>
        /// UUID, ExternalId and Deleted lack DataMember, so only Name, Description and CampaignCode
        /// appear in data contract output.
        /// </summary>
        public Guid UUID { get; set; }

        public string ExternalId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        public bool Deleted { get; set; }

        [DataMember]
        public string CampaignCode { get; set; }
    }
}
