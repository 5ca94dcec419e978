/*
 * Generic contract producing property validators for projected entities.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using SDK.CrossCutting.Attribute;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.AppServices
{
    /// <summary>
    /// The contravariant T lets a factory for a base projection type stand in for a derived one.
    /// </summary>
    public interface IValidatorFactory<in T> where T : IProjectedDomainEntity
    {
        [Dependency(DependencyStrategy.Recursive)]
        ICollection<IPropertyValidator> Create(T projection);
    }
}
