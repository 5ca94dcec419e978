/*
 * Base contract for a domain entity: a settable UID and optional Parent whose identifier types are
 * exposed, cloning, and validation against an IEntityValidationContext returning results.
 */
using System;
using System.Collections.Generic;

using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    public interface IBaseDomainEntity : IEntity, ICloneable
    {
        IIdentifier UID { get; set; }

        IParentIdentifier Parent { get; set; }

        Type IdentityType { get; }

        Type ParentIdentityType { get; }

        bool HasParent { get; }

        IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext);
    }
}
