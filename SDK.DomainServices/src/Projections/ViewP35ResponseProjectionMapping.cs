/*
 * Maps a ViewP35ResponseEntity row onto a ViewP35ResponseProjection through an expression tree.
 * When compiled or translated by a LINQ provider, the tree constructs the projection with the
 * IState captured from ToProjection and copies each listed member by name. FromProjection always
 * throws, so nothing on the projection is written back to the entity.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region SDK.DomainEntities

namespace SDK.DomainServices.Projections
{
    public class ViewP35ResponseProjectionMapping : BaseProjectionMapping<ViewP35ResponseEntity, ViewP35ResponseProjection>
    {
        public override Expression<Func<ViewP35ResponseEntity, ViewP35ResponseProjection>> ToProjection(IState state)
        {
            // Each QuestionN answer and its QuestionNText are distinct members copied
            // independently, so a question's text and answer come from the same entity row but are
            // never checked against each other here. Declaration1Ans is likewise separate from
            // Declaration1 to Declaration4. A member left out keeps the projection's constructor
            // or default value.
            return domainEntity => new ViewP35ResponseProjection(state)
            {
                UID = domainEntity.UID,
                Question1 = domainEntity.Question1,
                Question2 = domainEntity.Question2,
                Question3 = domainEntity.Question3,
                Question4a = domainEntity.Question4a,
                Question4b = domainEntity.Question4b,
                Question5a = domainEntity.Question5a,
                Question5b = domainEntity.Question5b,
                Question6a = domainEntity.Question6a,
                Question6b = domainEntity.Question6b,
                Declaration1Ans = domainEntity.Declaration1Ans,
                Declaration1 = domainEntity.Declaration1,
                Declaration2 = domainEntity.Declaration2,
                Declaration3 = domainEntity.Declaration3,
                Declaration4 = domainEntity.Declaration4,
                Question1Text = domainEntity.Question1Text,
                Question2Text = domainEntity.Question2Text,
                Question3Text = domainEntity.Question3Text,
                Question4aText = domainEntity.Question4aText,
                Question4bText = domainEntity.Question4bText,
                Question5aText = domainEntity.Question5aText,
                Question5bText = domainEntity.Question5bText,
                Question6aText = domainEntity.Question6aText,
                Question6bText = domainEntity.Question6bText,
                NICHoliday = domainEntity.NICHoliday,
                SubcontractorsTax = domainEntity.SubcontractorsTax,
                CISDeductions = domainEntity.CISDeductions,
                EndOfTaxYear = domainEntity.EndOfTaxYear,
                TaxFreeIncentives = domainEntity.TaxFreeIncentives,
                YearEnd = domainEntity.YearEnd
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewP35ResponseProjection projectedEntity, ref ViewP35ResponseEntity domainEntity)
        {
            // Neither argument is read, and the ref entity is left as the caller passed it.
            throw new NotSupportedException();
        }
    }
}

#endregion
