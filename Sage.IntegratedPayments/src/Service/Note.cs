namespace Sage.IntegratedPayments.Service
{
    using System.Runtime.Serialization;
    using Sage.Framework.SData;
    using Sage.IntegratedPayments.Model;
    using Sage.IntegratedPayments.Service.Model;

    /// <summary>
    /// Represents a Note on an entity
    /// </summary>
    [SMECollection("noteItems")]
    [DataContract]
    public class Note : Framework.PersistentObject, INote
    {
        /// <summary>
        /// Gets or sets the Note text
        /// </summary>
        [DataMember(Name = "Note")]
        public string Text
        { get; set; }

        /// <summary>
        /// Gets or sets the Parent this note is linked to
        /// </summary>
        
        [DataMember]
        public System.Guid ParentID
        { get; set; }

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
