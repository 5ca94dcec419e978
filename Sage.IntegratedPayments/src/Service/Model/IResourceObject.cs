namespace Sage.IntegratedPayments.Service.Model
{
    using System;
    /// <summary>
    /// Interface describing the basic properties for resources
    /// </summary>
    public interface IResourceObject : Sage.IntegratedPayments.Model.IUniqueObject
    {
        ///<summary>
        /// Used for optimistic locking, services should only accept changes to a resource where this matches
        /// the server version.
        /// The server will send an error if it receives a different value.
        /// </summary>
        string ETag { get; }

        ///<summary>
        /// The date and time this resource was last modified. 
        ///</summary>
        DateTime Updated { get; }

        ///<summary>
        /// The date this resource was first published. 
        ///</summary>
        DateTime Published { get; }
    }
}
