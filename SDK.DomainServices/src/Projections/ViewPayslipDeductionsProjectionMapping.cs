/*
 * Turns rows of the payslip deductions view into deduction projections, in one direction only.
 * ToProjection returns a lambda that captures the state argument, so every projection built from
 * one returned expression gets that same state object through its constructor. The lambda only
 * copies members, with no arithmetic or checks, so a Total is never recomputed from Hours and Rate
 * and a NumItems of, say, 3 still leaves slots 4 to 30 copied as the view holds them.
 * FromProjection has no reverse path: a caller that tries to write a projection back compiles but
 * fails when it runs.
 */
namespace SDK.DomainServices.Projections
{
    #region Using Directives

using System.Linq.Expressions;

using Interfaces;

using DomainServices;

using CrossCutting;

    #endregion Using Directives

    /// <summary>
    /// Maps the payslip deductions view to its projection: UID, NumItems, HistoryRef and thirty
    /// numbered slots of description, hours, rate, total and holiday. Unlike the payment analysis
    /// view, these slots carry no type or to-date total.
    /// </summary>
    public class ViewPayslipDeductionsProjectionMapping : BaseProjectionMapping<ViewPayslipDeductionsEntity, ViewPayslipDeductionsProjection>
    {
        /// <summary>
        /// Returned as an expression tree so the provider can build the select list; anything added
        /// to the initializer has to be something the provider can translate.
        /// </summary>
        public override Expression<System.Func<ViewPayslipDeductionsEntity, ViewPayslipDeductionsProjection>> ToProjection(IState state)
        {
            // Every slot is copied whether or not it is in use, so the projection always carries
            // all thirty. A slot added on both sides but not listed here arrives as its default,
            // with no compile error.
            return domainEntity => new ViewPayslipDeductionsProjection(state)
			{
				UID = domainEntity.UID,
				NumItems = domainEntity.NumItems,
				HistoryRef = domainEntity.HistoryRef,
				Desc1 = domainEntity.Desc1,
				Hours1 = domainEntity.Hours1,
				Rate1 = domainEntity.Rate1,
				Total1 = domainEntity.Total1,
				Holiday1 = domainEntity.Holiday1,
				Desc2 = domainEntity.Desc2,
				Hours2 = domainEntity.Hours2,
				Rate2 = domainEntity.Rate2,
				Total2 = domainEntity.Total2,
				Holiday2 = domainEntity.Holiday2,
				Desc3 = domainEntity.Desc3,
				Hours3 = domainEntity.Hours3,
				Rate3 = domainEntity.Rate3,
				Total3 = domainEntity.Total3,
				Holiday3 = domainEntity.Holiday3,
				Desc4 = domainEntity.Desc4,
				Hours4 = domainEntity.Hours4,
				Rate4 = domainEntity.Rate4,
				Total4 = domainEntity.Total4,
				Holiday4 = domainEntity.Holiday4,
				Desc5 = domainEntity.Desc5,
				Hours5 = domainEntity.Hours5,
				Rate5 = domainEntity.Rate5,
				Total5 = domainEntity.Total5,
				Holiday5 = domainEntity.Holiday5,
				Desc6 = domainEntity.Desc6,
				Hours6 = domainEntity.Hours6,
				Rate6 = domainEntity.Rate6,
				Total6 = domainEntity.Total6,
				Holiday6 = domainEntity.Holiday6,
				Desc7 = domainEntity.Desc7,
				Hours7 = domainEntity.Hours7,
				Rate7 = domainEntity.Rate7,
				Total7 = domainEntity.Total7,
				Holiday7 = domainEntity.Holiday7,
				Desc8 = domainEntity.Desc8,
				Hours8 = domainEntity.Hours8,
				Rate8 = domainEntity.Rate8,
				Total8 = domainEntity.Total8,
				Holiday8 = domainEntity.Holiday8,
				Desc9 = domainEntity.Desc9,
				Hours9 = domainEntity.Hours9,
				Rate9 = domainEntity.Rate9,
				Total9 = domainEntity.Total9,
				Holiday9 = domainEntity.Holiday9,
				Desc10 = domainEntity.Desc10,
				Hours10 = domainEntity.Hours10,
				Rate10 = domainEntity.Rate10,
				Total10 = domainEntity.Total10,
				Holiday10 = domainEntity.Holiday10,
				Desc11 = domainEntity.Desc11,
				Hours11 = domainEntity.Hours11,
				Rate11 = domainEntity.Rate11,
				Total11 = domainEntity.Total11,
				Holiday11 = domainEntity.Holiday11,
				Desc12 = domainEntity.Desc12,
				Hours12 = domainEntity.Hours12,
				Rate12 = domainEntity.Rate12,
				Total12 = domainEntity.Total12,
				Holiday12 = domainEntity.Holiday12,
				Desc13 = domainEntity.Desc13,
				Hours13 = domainEntity.Hours13,
				Rate13 = domainEntity.Rate13,
				Total13 = domainEntity.Total13,
				Holiday13 = domainEntity.Holiday13,
				Desc14 = domainEntity.Desc14,
				Hours14 = domainEntity.Hours14,
				Rate14 = domainEntity.Rate14,
				Total14 = domainEntity.Total14,
				Holiday14 = domainEntity.Holiday14,
				Desc15 = domainEntity.Desc15,
				Hours15 = domainEntity.Hours15,
				Rate15 = domainEntity.Rate15,
				Total15 = domainEntity.Total15,
				Holiday15 = domainEntity.Holiday15,
				Desc16 = domainEntity.Desc16,
				Hours16 = domainEntity.Hours16,
				Rate16 = domainEntity.Rate16,
				Total16 = domainEntity.Total16,
				Holiday16 = domainEntity.Holiday16,
				Desc17 = domainEntity.Desc17,
				Hours17 = domainEntity.Hours17,
				Rate17 = domainEntity.Rate17,
				Total17 = domainEntity.Total17,
				Holiday17 = domainEntity.Holiday17,
				Desc18 = domainEntity.Desc18,
				Hours18 = domainEntity.Hours18,
				Rate18 = domainEntity.Rate18,
				Total18 = domainEntity.Total18,
				Holiday18 = domainEntity.Holiday18,
				Desc19 = domainEntity.Desc19,
				Hours19 = domainEntity.Hours19,
				Rate19 = domainEntity.Rate19,
				Total19 = domainEntity.Total19,
				Holiday19 = domainEntity.Holiday19,
				Desc20 = domainEntity.Desc20,
				Hours20 = domainEntity.Hours20,
				Rate20 = domainEntity.Rate20,
				Total20 = domainEntity.Total20,
				Holiday20 = domainEntity.Holiday20,
				Desc21 = domainEntity.Desc21,
				Hours21 = domainEntity.Hours21,
				Rate21 = domainEntity.Rate21,
				Total21 = domainEntity.Total21,
				Holiday21 = domainEntity.Holiday21,
				Desc22 = domainEntity.Desc22,
				Hours22 = domainEntity.Hours22,
				Rate22 = domainEntity.Rate22,
				Total22 = domainEntity.Total22,
				Holiday22 = domainEntity.Holiday22,
				Desc23 = domainEntity.Desc23,
				Hours23 = domainEntity.Hours23,
				Rate23 = domainEntity.Rate23,
				Total23 = domainEntity.Total23,
				Holiday23 = domainEntity.Holiday23,
				Desc24 = domainEntity.Desc24,
				Hours24 = domainEntity.Hours24,
				Rate24 = domainEntity.Rate24,
				Total24 = domainEntity.Total24,
				Holiday24 = domainEntity.Holiday24,
				Desc25 = domainEntity.Desc25,
				Hours25 = domainEntity.Hours25,
				Rate25 = domainEntity.Rate25,
				Total25 = domainEntity.Total25,
				Holiday25 = domainEntity.Holiday25,
				Desc26 = domainEntity.Desc26,
				Hours26 = domainEntity.Hours26,
				Rate26 = domainEntity.Rate26,
				Total26 = domainEntity.Total26,
				Holiday26 = domainEntity.Holiday26,
				Desc27 = domainEntity.Desc27,
				Hours27 = domainEntity.Hours27,
				Rate27 = domainEntity.Rate27,
				Total27 = domainEntity.Total27,
				Holiday27 = domainEntity.Holiday27,
				Desc28 = domainEntity.Desc28,
				Hours28 = domainEntity.Hours28,
				Rate28 = domainEntity.Rate28,
				Total28 = domainEntity.Total28,
				Holiday28 = domainEntity.Holiday28,
				Desc29 = domainEntity.Desc29,
				Hours29 = domainEntity.Hours29,
				Rate29 = domainEntity.Rate29,
				Total29 = domainEntity.Total29,
				Holiday29 = domainEntity.Holiday29,
				Desc30 = domainEntity.Desc30,
				Hours30 = domainEntity.Hours30,
				Rate30 = domainEntity.Rate30,
				Total30 = domainEntity.Total30,
				Holiday30 = domainEntity.Holiday30
			};
        }

        /// <summary>
        /// Writing a deduction projection back to the entity is not supported and always throws;
        /// the ref entity is left as it was.
        /// </summary>
        public override void FromProjection(ViewPayslipDeductionsProjection projectedEntity, ref ViewPayslipDeductionsEntity domainEntity)
        {
            // Neither argument is read before the throw, so a null projectedEntity still produces
            // NotImplementedException rather than an argument error.
            throw new System.NotImplementedException();			
        }
     }
} // EoN ViewPayslipDeductionsProjectionMapping.cs
