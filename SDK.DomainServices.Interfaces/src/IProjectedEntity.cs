using System;

using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    ///<summary>
    /// This is the basic interface for all database projection entities
    /// This provides support for persistence ignorance and navigation.
    ///</summary>
    public interface IProjectedEntity : IEntity, ICloneable
    {
        /// <summary>
        /// Redeclared with new, so a call through this interface and a call through object can bind
        /// to different methods.
        /// </summary>
        new int GetHashCode();
    }
}
