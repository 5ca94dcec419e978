/*
 * Two value injections that write a projected entity's identifiers onto a DTO in client form. Each
 * matches only the source and target properties of one name, UID or Parent. It then discards the
 * value read from the source and writes what the entity it was built with computes instead.
 */
using System.ComponentModel;
using Omu.ValueInjecter;
using SDK.DomainServices.Interfaces;

namespace SDK.AppServices
{
    /// <summary>
    /// Writes the entity's identifier, in client form, onto the target's UID.
    /// </summary>
    public class IdentifierToClientMapper : SmartConventionInjection
    {
        private readonly IProjectedDomainEntity _entity;

        public IdentifierToClientMapper(IProjectedDomainEntity entity)
        {
            _entity = entity;
        }

        protected override bool Match(SmartConventionInfo c)
        {
            // Both sides must be named UID, so a target with no UID property is left untouched.
            return c.SourceProp.Name == "UID" && c.TargetProp.Name == "UID";
        }

        protected override void SetValue(PropertyDescriptor prop, object component, object value)
        {
            // The value read from the source is ignored. The client form comes from the entity
            // given to the constructor, and DTOMapper passes the same entity it injects from.
            prop.SetValue(component, _entity.IdToClient());
        }
    }

    /// <summary>
    /// Writes the entity's parent identifier, in client form, onto the target's Parent.
    /// </summary>
    public class ParentIdentifierToClientMapper : SmartConventionInjection
    {
        private readonly IProjectedDomainEntity _entity;

        public ParentIdentifierToClientMapper(IProjectedDomainEntity entity)
        {
            _entity = entity;
        }

        protected override bool Match(SmartConventionInfo c)
        {
            // Parent works the same way as UID, but writes the entity's parent identifier.
            return c.SourceProp.Name == "Parent" && c.TargetProp.Name == "Parent";
        }

        protected override void SetValue(PropertyDescriptor prop, object component, object value)
        {
            prop.SetValue(component, _entity.ParentIdToClient());
        }
    }
}
