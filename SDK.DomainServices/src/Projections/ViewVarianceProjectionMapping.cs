/*
 * Maps a ViewVarianceEntity to a ViewVarianceProjection and refuses the reverse. ToProjection
 * returns an expression tree rather than a compiled delegate, so a caller can compile it or hand
 * it to a query provider. Each projection property is assigned from the entity property of the
 * same name. These cover the variance figures (previous, current, amount and percentage) along
 * with the employee's personal, contact, employment and analysis details. FromProjection always
 * throws NotSupportedException, so data flows only from entity to projection.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// The entity type comes first and the projection type second, which fixes the direction of
    /// ToProjection and FromProjection.
    /// </summary>
    public class ViewVarianceProjectionMapping : BaseProjectionMapping<ViewVarianceEntity, ViewVarianceProjection>
    {
        /// <summary>
        /// The lambda captures the state argument, so every projection built from the returned
        /// expression receives the same IState instance that was passed in here.
        /// </summary>
        public override Expression<Func<ViewVarianceEntity, ViewVarianceProjection>> ToProjection(IState state)
        {
            // The initialiser sets only the properties listed; any ViewVarianceProjection property
            // not named here keeps its default value in the result.
            return domainEntity => new ViewVarianceProjection(state)
            {
				UID = domainEntity.UID,
				EmployeeReference = domainEntity.EmployeeReference,
				Description = domainEntity.Description,
				PreviousValue = domainEntity.PreviousValue,
				CurrentValue = domainEntity.CurrentValue,
				VarAsAmt = domainEntity.VarAsAmt,
				VarAsPct = domainEntity.VarAsPct,
				Surname = domainEntity.Surname,
				Forename = domainEntity.Forename,
				Title = domainEntity.Title,
				Initials = domainEntity.Initials,
				Address1 = domainEntity.Address1,
				Address2 = domainEntity.Address2,
				Address3 = domainEntity.Address3,
				Address4 = domainEntity.Address4,
				Address5 = domainEntity.Address5,
				Postcode = domainEntity.Postcode,
				CountryCode = domainEntity.CountryCode,
				EmailAddress = domainEntity.EmailAddress,
				Telephone = domainEntity.Telephone,
				Gender = domainEntity.Gender,
				MaritalStatus = domainEntity.MaritalStatus,
				DateOfBirth = domainEntity.DateOfBirth,
				NINumber = domainEntity.NINumber,
				OnHoldFlag = domainEntity.OnHoldFlag,
				WorksNumber = domainEntity.WorksNumber,
				Contact = domainEntity.Contact,
				Relationship = domainEntity.Relationship,
				ContactTel = domainEntity.ContactTel,
				DepartmentReference = domainEntity.DepartmentReference,
				CostCentreReference = domainEntity.CostCentreReference,
				CCReference = domainEntity.CCReference,
				WorkStartDate = domainEntity.WorkStartDate,
				WorkEndDate = domainEntity.WorkEndDate,
				WorkReturnedDate = domainEntity.WorkReturnedDate,
				DirectorFlag = domainEntity.DirectorFlag,
				QDPatternStartDate = domainEntity.QDPatternStartDate,
				DaysHolAccruedToDate = domainEntity.DaysHolAccruedToDate,
				NoOfDaysHolAccrued = domainEntity.NoOfDaysHolAccrued,
				DirectorStatus = domainEntity.DirectorStatus,
				Sensitivity = domainEntity.Sensitivity,
				Analysis1 = domainEntity.Analysis1,
				Analysis2 = domainEntity.Analysis2,
				Analysis3 = domainEntity.Analysis3,
				Analysis4 = domainEntity.Analysis4,
				Analysis5 = domainEntity.Analysis5,
				DateDirshipBegan = domainEntity.DateDirshipBegan,
				PayStatus = domainEntity.PayStatus,
				UseAttachTables = domainEntity.UseAttachTables,
				BriefNotes = domainEntity.BriefNotes,
				PatternStartDate = domainEntity.PatternStartDate,
				Deceased = domainEntity.Deceased,
				Country = domainEntity.Country,
				MobileTelephone = domainEntity.MobileTelephone,
				Disabled = domainEntity.Disabled,
				Nationality = domainEntity.Nationality,
				EthnicOrigin = domainEntity.EthnicOrigin,
				ContactAddress1 = domainEntity.ContactAddress1,
				ContactAddress2 = domainEntity.ContactAddress2,
				ContactAddress3 = domainEntity.ContactAddress3,
				ContactAddress4 = domainEntity.ContactAddress4,
				ContactAddress5 = domainEntity.ContactAddress5,
				ContactPostcode = domainEntity.ContactPostcode,
				ContactMobile = domainEntity.ContactMobile,
				ContactEmail = domainEntity.ContactEmail,
				ContactPermissionConfirmed = domainEntity.ContactPermissionConfirmed,
				PreviousSurname = domainEntity.PreviousSurname
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewVarianceProjection projectedEntity, ref ViewVarianceEntity domainEntity)
        {
            // Throwing, instead of leaving the method empty, makes any attempt to write a variance
            // projection back fail at once rather than silently leaving domainEntity unchanged.
            throw new NotSupportedException();
        }
    }
}
