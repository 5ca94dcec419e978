/*
 * Read-only mapping that projects a pension scheme entity to its scheme reference alone;
 * FromProjection throws NotSupportedException, so changes cannot be written back through it.
 */
using System;
using SDK.DomainServices.Interfaces;
using System.Linq.Expressions;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class PensionSchemeReferenceMapping : BaseProjectionMapping<PensionSchemeEntity, PensionSchemeReference>
    {
        public override Expression<Func<PensionSchemeEntity, PensionSchemeReference>> ToProjection(IState state)
        {
            // State is handed to each projected object's constructor inside the expression.
            return domainEntity => new PensionSchemeReference(state)
            {
                SchemeReference = domainEntity.SchemeReference
            };
        }

        public override void FromProjection(PensionSchemeReference projectedEntity, ref PensionSchemeEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
