using System;

using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// This is simply a merge of <see cref="IProjectedEntity"/>
    /// and <see cref="IDomainEntity"/>.
    /// </summary>
    public interface IProjectedDomainEntity : IProjectedEntity, IEntity, ICloneable, IBaseDomainEntity
    {

        /// <summary>
        /// Navigation is set from outside, for example by INavigationFactory.
        /// </summary>
        INavigation Navigation { get; set; }

        /// <summary>
        /// Since this interface is a workaround for domain entity structure it is important that
        /// something knows the real Domain Entity type that we are being asked about.
        /// </summary>
        Type EntityType { get; }

        /// <summary>
        /// Returns the data that validation uses for this entity.
        /// </summary>
        IValidationData GetValidationData();

    }
}
