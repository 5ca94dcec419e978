namespace Sage.IntegratedPayments.Service
{
    using System.Runtime.Serialization;
    using Sage.IntegratedPayments.Model;
    using Sage.IntegratedPayments.Model.Security.Hashing;
    using Sage.IntegratedPayments.Service.Model;
    using IPostalAddress = Sage.IntegratedPayments.Service.Model.IPostalAddress;

    /// <summary>
    /// Postal address contract; every address field is marked Hashable, so any change to them
    /// changes the checksum.
    /// </summary>
    [DataContract]
    public class PostalAddress : Framework.PersistentObject, IPostalAddress
    {
        /// <summary>
        /// The first pillar of the address identifying the building name, floor etc.
        /// </summary>
        [DataMember]
        [Hashable]
        public string Address1 { get; set; }

        /// <summary>
        /// The second pillar of the address identifying the building name, floor etc.
        /// </summary>
        [DataMember]
        [Hashable]
        public string Address2 { get; set; }

        /// <summary>
        /// The third pillar of the address identifying the building name, floor etc.
        /// </summary>
        [DataMember]
        [Hashable]
        public string Address3 { get; set; }

        /// <summary>
        /// The fourth pillar of the address identifying the building name, floor etc.
        /// </summary>
        [DataMember]
        [Hashable]
        public string Address4 { get; set; }

        /// <summary>
        /// The fifth pillar of the address identifying the building name, floor etc.
        /// </summary>
        [DataMember]
        [Hashable]
        public string Address5 { get; set; }

        /// <summary>
        /// The city in which the entity resides.
        /// </summary>
        [DataMember]
        [Hashable]
        public string City { get; set; }

        /// <summary>
        /// The postal code for the specified entity.
        /// </summary>
        [DataMember]
        [Hashable]
        public string PostalCode { get; set; }

        /// <summary>
        /// ISO3166 code of country that the address is valid for
        /// </summary>
        [DataMember]
        [Hashable]
        public string Country { get; set; }

        /// <summary>
        /// Explicit interface members forward to the inherited persistent-object values so the
        /// contract satisfies the resource interface.
        /// </summary>
        string IResourceObject.ETag
        {
            get
            {
                return this.ETag;
            }
        }

        System.DateTime IResourceObject.Updated
        {
            get
            {
                return this.Updated;
            }
        }

        System.DateTime IResourceObject.Published
        {
            get
            {
                return this.Published;
            }
        }

        /// <summary>
        /// Exposes the persistent UUID through the unique-object interface for callers that work
        /// with the interface.
        /// </summary>
        System.Guid IUniqueObject.UUID
        {
            get
            {
                return this.UUID;
            }
        }
    }
}
