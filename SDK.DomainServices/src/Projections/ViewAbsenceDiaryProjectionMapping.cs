/*
 * Maps the absence diary view entity onto its projection for reading only. ToProjection returns an
 * expression tree rather than a compiled delegate, so it can either be compiled or be handed to a
 * query provider that turns the member assignments into a select. The projection copies the
 * identifier, the month index and name, and one value for each of the thirty-one day columns.
 * Writing a projection back is refused.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices;


namespace SDK.DomainServices.Projections
{
    public class ViewAbsenceDiaryProjectionMapping : BaseProjectionMapping<ViewAbsenceDiaryEntity, ViewAbsenceDiaryProjection>
    {
        public override Expression<Func<ViewAbsenceDiaryEntity, ViewAbsenceDiaryProjection>> ToProjection(IState state)
        {
            // The constructor runs with the captured state before the initializer assigns the
            // members in the order listed. A month shorter than thirty-one days still has all
            // thirty-one Day properties copied, whatever the entity holds for the unused days.
            return domainEntity =>
            new ViewAbsenceDiaryProjection(state)
            {
                UID = domainEntity.UID,
                            MonthIndex = domainEntity.MonthIndex,
                            Month = domainEntity.Month,
                            Day1 = domainEntity.Day1,
                            Day2 = domainEntity.Day2,
                            Day3 = domainEntity.Day3,
                            Day4 = domainEntity.Day4,
                            Day5 = domainEntity.Day5,
                            Day6 = domainEntity.Day6,
                            Day7 = domainEntity.Day7,
                            Day8 = domainEntity.Day8,
                            Day9 = domainEntity.Day9,
                            Day10 = domainEntity.Day10,
                            Day11 = domainEntity.Day11,
                            Day12 = domainEntity.Day12,
                            Day13 = domainEntity.Day13,
                            Day14 = domainEntity.Day14,
                            Day15 = domainEntity.Day15,
                            Day16 = domainEntity.Day16,
                            Day17 = domainEntity.Day17,
                            Day18 = domainEntity.Day18,
                            Day19 = domainEntity.Day19,
                            Day20 = domainEntity.Day20,
                            Day21 = domainEntity.Day21,
                            Day22 = domainEntity.Day22,
                            Day23 = domainEntity.Day23,
                            Day24 = domainEntity.Day24,
                            Day25 = domainEntity.Day25,
                            Day26 = domainEntity.Day26,
                            Day27 = domainEntity.Day27,
                            Day28 = domainEntity.Day28,
                            Day29 = domainEntity.Day29,
                            Day30 = domainEntity.Day30,
                            Day31 = domainEntity.Day31
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewAbsenceDiaryProjection projectedEntity, ref ViewAbsenceDiaryEntity domainEntity)
        {
            // A caller that tries to write through this mapping gets the exception at once, and
            // the entity passed by reference is left unchanged.
            throw new NotSupportedException();
        }
    }
}
