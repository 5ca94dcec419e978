/*
 * Maps payment creditors to and from their projection. The mapping carries the CRN, a note, first
 * and last names, tags and a full set of address parts. ToProjection gives a translatable
 * expression for reads, and FromProjection mirrors it for writes.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Mappings
{
    [SDK.DomainServices.Attributes.LinqRewriteMethodSupport]

    public class PaymentsCreditorMapping : BaseProjectionMapping<PaymentsCreditorEntity, Projections.PaymentsCreditor>
    {
        /// <summary>
        /// Sixteen properties are projected: UID, CRN, Note, both names, Tags, four address lines,
        /// building name and number, flat number, city, country and postal code. Each one is copied
        /// straight across with no formatting or defaulting.
        /// </summary>
        public override Expression<Func<PaymentsCreditorEntity, Projections.PaymentsCreditor>> ToProjection(IState state)
         => domainEntity => new PaymentsCreditor(state)
         {
             UID = domainEntity.UID,
             CRN = domainEntity.CRN,
             Note = domainEntity.Note,
             FirstName = domainEntity.FirstName,
             LastName = domainEntity.LastName,
             Tags = domainEntity.Tags,
             Address1 = domainEntity.Address1,
             Address2 = domainEntity.Address2,
             Address3 = domainEntity.Address3,
             Address4 = domainEntity.Address4,
             BuildingName = domainEntity.BuildingName,
             BuildingNumber = domainEntity.BuildingNumber,
             City = domainEntity.City,
             Country = domainEntity.Country,
             FlatNumber = domainEntity.FlatNumber,
             PostalCode = domainEntity.PostalCode
         };

        /// <summary>
        /// This is a field-for-field mirror of ToProjection, UID included, so the entity takes the
        /// projection's identifier. A new property must be added to both lists, or it will be read
        /// but never saved, or saved but never read.
        /// </summary>
        public override void FromProjection(Projections.PaymentsCreditor projectedEntity, ref PaymentsCreditorEntity domainEntity)
        {
            domainEntity.UID = projectedEntity.UID;
            domainEntity.CRN = projectedEntity.CRN;
            domainEntity.Note = projectedEntity.Note;
            domainEntity.FirstName = projectedEntity.FirstName;
            domainEntity.LastName = projectedEntity.LastName;
            domainEntity.Tags = projectedEntity.Tags;
            domainEntity.Address1 = projectedEntity.Address1;
            domainEntity.Address2 = projectedEntity.Address2;
            domainEntity.Address3 = projectedEntity.Address3;
            domainEntity.Address4 = projectedEntity.Address4;
            domainEntity.BuildingName = projectedEntity.BuildingName;
            domainEntity.BuildingNumber = projectedEntity.BuildingNumber;
            domainEntity.City = projectedEntity.City;
            domainEntity.Country = projectedEntity.Country;
            domainEntity.FlatNumber = projectedEntity.FlatNumber;
            domainEntity.PostalCode = projectedEntity.PostalCode;
        }
    }
}
