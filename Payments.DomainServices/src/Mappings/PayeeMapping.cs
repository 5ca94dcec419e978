/*
 * Converts between the stored creditor entity and the Payee projection. ToProjection copies the
 * creditor fields one to one into a new Payee built with the entity's creditor type.
 * FromProjection writes the edited fields back. When the projection has no city, it promotes the
 * last filled address line to be the city.
 */
using System;
using System.Linq.Expressions;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Mappings
{
    public class PayeeMapping : BaseProjectionMapping<PaymentsCreditorEntity, Payee>
    {
        public override void FromProjection(Payee projectedEntity, ref PaymentsCreditorEntity domainEntity)
        {
            domainEntity.FirstName = projectedEntity.FirstName;
            domainEntity.LastName = projectedEntity.LastName;
            domainEntity.CreditorStatus = projectedEntity.CreditorStatus;
            domainEntity.CreditorType = projectedEntity.CreditorType;
            // When City is null or empty, the first non-empty line among Address4, Address3 and
            // Address2, checked in that order, becomes the city and is blanked on the projection;
            // Address1 is never used. Example: City empty, Address4 empty, Address3 "Leeds" gives
            // the entity City "Leeds" and Address3 empty. If City and Address2 to Address4 are all
            // empty, no branch assigns a city, so the entity keeps the City it already had.
            if (string.IsNullOrEmpty(projectedEntity.City))
            {
                if (!string.IsNullOrEmpty(projectedEntity.Address4))
                {
                    domainEntity.City = projectedEntity.Address4;
                    // Blanking the line on the projection comes before the address copies below,
                    // so the same text is not stored as both an address line and the city; this
                    // changes the caller's Payee object.
                    projectedEntity.Address4 = string.Empty;
                }
                else if (!string.IsNullOrEmpty(projectedEntity.Address3))
                {
                    domainEntity.City = projectedEntity.Address3;
                    projectedEntity.Address3 = string.Empty;
                }
                else if (!string.IsNullOrEmpty(projectedEntity.Address2))
                {
                    domainEntity.City = projectedEntity.Address2;
                    projectedEntity.Address2 = string.Empty;
                }
            }
            else
            {
                domainEntity.City = projectedEntity.City;
            }

            domainEntity.Address1 = projectedEntity.Address1;
            domainEntity.Address2 = projectedEntity.Address2;
            domainEntity.Address3 = projectedEntity.Address3;
            domainEntity.Address4 = projectedEntity.Address4;
            domainEntity.PostalCode = projectedEntity.PostalCode;
            domainEntity.Country = projectedEntity.Country;
            domainEntity.CRN = projectedEntity.CRN;
            domainEntity.IsMessageSuppressed = projectedEntity.IsMessageSuppressed;
            domainEntity.Note = projectedEntity.Note;
            domainEntity.Tags = projectedEntity.Tags;
        }

        public override Expression<Func<PaymentsCreditorEntity, Payee>> ToProjection(IState state)
        {
            // The Payee is built with the entity's CreditorType and a null third argument, and it
            // captures the state passed to ToProjection.
            return domainEntity => new Payee(state, domainEntity.CreditorType, null)
            {
                UID = domainEntity.UID,
                FirstName = domainEntity.FirstName,
                LastName = domainEntity.LastName,
                CreditorStatus =  domainEntity.CreditorStatus,
                Address1 = domainEntity.Address1,
                Address2 = domainEntity.Address2,
                Address3 = domainEntity.Address3,
                Address4 = domainEntity.Address4,
                PostalCode = domainEntity.PostalCode,
                City = domainEntity.City,
                Country = domainEntity.Country,
                CRN = domainEntity.CRN,
                Note = domainEntity.Note,
                IsMessageSuppressed = domainEntity.IsMessageSuppressed,
                Tags = domainEntity.Tags
            };
        }
    }
}
