/*
 * Serialisable body for the SData collection associateDatasetCall, carrying an application id and
 * tags alongside a boolean Response flag.
 */
using System.Runtime.Serialization;
using Sage.Framework.SData;

namespace Sage.IntegratedPayments.Service
{
    [SMECollection ( "associateDatasetCall" )]
    [DataContract]
    public class AssociateDatasetCall {

        [DataMember]
        public string ApplicationId { get; set; }

        [DataMember]
        public string Tags { get; set; }

        [DataMember]
        public bool Response { get; set; }
    }
}
