/*
 * Supplies the expression that turns a row of the year-to-date totals view into its projection,
 * plus a reverse direction that refuses to run. ToProjection does no arithmetic: each total,
 * count, flag and date, down to UserID, is copied from the same-named entity member. Any rounding
 * or summing has therefore already happened in the entity. The caller's state goes into each
 * projection's constructor, and the expression can be embedded in a query or compiled before use.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Read-only projection of the year-to-date totals view. Its members overlap the totals carried
    /// by the employee view projection, but this mapping also sets GARRADEXPensionableHoursTD,
    /// PGLRPaidTD, the ShPP totals, the foreign tax, BiK and DR totals, and AdjustedTaxPaidTD. The
    /// employee view mapping does not set any of those. The director NI blocks repeat in four sets:
    /// current, then previous periods 1 to 3.
    /// </summary>
    public class ViewEmployeesYtdProjectionMapping
        : BaseProjectionMapping<ViewEmployeesYtdEntity, ViewEmployeesYtdProjection>
    {
        /// <summary>
        /// Returns an expression rather than a delegate, so a query provider can inspect the member
        /// bindings. The state argument is captured by the lambda, and the same instance reaches
        /// every projection built from this one expression; calling the method again with another
        /// state gives a separate expression. Nothing in the body checks domainEntity for null, so
        /// if the expression is compiled and invoked on null it throws NullReferenceException on
        /// the first member read.
        /// </summary>
        public override Expression<Func<ViewEmployeesYtdEntity, ViewEmployeesYtdProjection>> ToProjection(IState state)
        {
            // Members are bound in listed order, from P45Gross through the director blocks to the
            // BiK and DR totals. Each right-hand side reads only domainEntity, so that order has
            // no effect on the values. A member on the projection but not bound here keeps
            // whatever its constructor sets, so a new total needs a line here as well as on both
            // types. The AsEE director figures and the NICEarnsTo AsEE members sit apart from the
            // four period blocks and are copied the same way.
            return (domainEntity) => new ViewEmployeesYtdProjection(state)
            {
                UID = domainEntity.UID,
				P45Gross = domainEntity.P45Gross,
				P45Tax = domainEntity.P45Tax,
				TaxCreditsTD = domainEntity.TaxCreditsTD,
				TotalGrossTD = domainEntity.TotalGrossTD,
				NICGrossTD = domainEntity.NICGrossTD,
				TaxGrossTD = domainEntity.TaxGrossTD,
				TotalTaxTD = domainEntity.TotalTaxTD,
				StdEarnsTD = domainEntity.StdEarnsTD,
				EmployerNICTD = domainEntity.EmployerNICTD,
				EmployeeNICTD = domainEntity.EmployeeNICTD,
				SSPPaidTD = domainEntity.SSPPaidTD,
				SSPWks = domainEntity.SSPWks,
				SSPPaid = domainEntity.SSPPaid,
				SMPPaidTD = domainEntity.SMPPaidTD,
				SMPRecovdTD = domainEntity.SMPRecovdTD,
				SMPNICCompTD = domainEntity.SMPNICCompTD,
				SMPWks = domainEntity.SMPWks,
				PensnEmployeeTD = domainEntity.PensnEmployeeTD,
				PensnEmployerTD = domainEntity.PensnEmployerTD,
				HolPayTD = domainEntity.HolPayTD,
				NetPayTD = domainEntity.NetPayTD,
				CashRndBF = domainEntity.CashRndBF,
				Class1ACars = domainEntity.Class1ACars,
				Class1AFuel = domainEntity.Class1AFuel,
				AVCAmountTD = domainEntity.AVCAmountTD,
				EmployeeAPCAmountTD = domainEntity.EmployeeAPCAmountTD,
				EmployerAPCAmountTD = domainEntity.EmployerAPCAmountTD,
				PensionableTD = domainEntity.PensionableTD,
				QualifyingEarningsTD = domainEntity.QualifyingEarningsTD,
				GARRADEXPensionableHoursTD = domainEntity.GARRADEXPensionableHoursTD,
				EmployerRebate = domainEntity.EmployerRebate,
				EmployeeRebate = domainEntity.EmployeeRebate,
				NICEarnsToLEL = domainEntity.NICEarnsToLEL,
				NICEarnsToET = domainEntity.NICEarnsToET,
				NICEarnsToUAP = domainEntity.NICEarnsToUAP,
				NICEarnsToUEL = domainEntity.NICEarnsToUEL,
				SLRPaidTD = domainEntity.SLRPaidTD,
				PGLRPaidTD = domainEntity.PGLRPaidTD,
				TaxRefundsWithheldTD = domainEntity.TaxRefundsWithheldTD,
				TaxRefundsWithheldPrev = domainEntity.TaxRefundsWithheldPrev,
				HolidayFund = domainEntity.HolidayFund,
				DirNICatCurrent = domainEntity.DirNICatCurrent,
				DirGrossCur = domainEntity.DirGrossCur,
				DirEarnsCur = domainEntity.DirEarnsCur,
				DirEENICCur = domainEntity.DirEENICCur,
				DirERNICCur = domainEntity.DirERNICCur,
				DirERRebateCur = domainEntity.DirERRebateCur,
				DirEERebateCur = domainEntity.DirEERebateCur,
				DirNICatPrv1 = domainEntity.DirNICatPrv1,
				DirGrossPrv1 = domainEntity.DirGrossPrv1,
				DirEarnsPrv1 = domainEntity.DirEarnsPrv1,
				DirEENICPrv1 = domainEntity.DirEENICPrv1,
				DirERNICPrv1 = domainEntity.DirERNICPrv1,
				DirERRebatePrv1 = domainEntity.DirERRebatePrv1,
				DirEERebatePrv1 = domainEntity.DirEERebatePrv1,
				DirNICatPrv2 = domainEntity.DirNICatPrv2,
				DirGrossPrv2 = domainEntity.DirGrossPrv2,
				DirEarnsPrv2 = domainEntity.DirEarnsPrv2,
				DirEENICPrv2 = domainEntity.DirEENICPrv2,
				DirERNICPrv2 = domainEntity.DirERNICPrv2,
				DirERRebatePrv2 = domainEntity.DirERRebatePrv2,
				DirEERebatePrv2 = domainEntity.DirEERebatePrv2,
				DirNICatPrv3 = domainEntity.DirNICatPrv3,
				DirGrossPrv3 = domainEntity.DirGrossPrv3,
				DirEarnsPrv3 = domainEntity.DirEarnsPrv3,
				DirEENICPrv3 = domainEntity.DirEENICPrv3,
				DirERNICPrv3 = domainEntity.DirERNICPrv3,
				DirERRebatePrv3 = domainEntity.DirERRebatePrv3,
				DirEERebatePrv3 = domainEntity.DirEERebatePrv3,
				DirGrossAsEE = domainEntity.DirGrossAsEE,
				DirEarnsAsEE = domainEntity.DirEarnsAsEE,
				DirEENICAsEE = domainEntity.DirEENICAsEE,
				DirERNICAsEE = domainEntity.DirERNICAsEE,
				DirERRebateAsEE = domainEntity.DirERRebateAsEE,
				DirEERebateAsEE = domainEntity.DirEERebateAsEE,
				NICEarnsToLELAsEE = domainEntity.NICEarnsToLELAsEE,
				NICEarnsToETAsEE = domainEntity.NICEarnsToETAsEE,
				NICEarnsToUAPAsEE = domainEntity.NICEarnsToUAPAsEE,
				NICEarnsToUELAsEE = domainEntity.NICEarnsToUELAsEE,
				DirHasAPP = domainEntity.DirHasAPP,
				TotLoans = domainEntity.TotLoans,
				SPPPaidTD = domainEntity.SPPPaidTD,
				SPPRecovdTD = domainEntity.SPPRecovdTD,
				SPPNICCompTD = domainEntity.SPPNICCompTD,
				SPPWks = domainEntity.SPPWks,
				ShPPPaidTD = domainEntity.ShPPPaidTD,
				ShPPRecovdTD = domainEntity.ShPPRecovdTD,
				ShPPNICCompTD = domainEntity.ShPPNICCompTD,
				ShPPWks = domainEntity.ShPPWks,
				SPPAWks = domainEntity.SPPAWks,
				SAPPaidTD = domainEntity.SAPPaidTD,
				SAPRecovdTD = domainEntity.SAPRecovdTD,
				SAPNICCompTD = domainEntity.SAPNICCompTD,
				SAPWks = domainEntity.SAPWks,
				EndOfTaxYear = domainEntity.EndOfTaxYear,
				TaxYearStart = domainEntity.TaxYearStart,
				HolidayFundPaidByEmployer = domainEntity.HolidayFundPaidByEmployer,
				WidowOrphans = domainEntity.WidowOrphans,
				EmployerCostTD = domainEntity.EmployerCostTD,
				SalarySacrificeTD = domainEntity.SalarySacrificeTD,
				SalarySacrificeDeductionAmountTD = domainEntity.SalarySacrificeDeductionAmountTD,
				ForeignTaxCreditTD = domainEntity.ForeignTaxCreditTD,
				AdjustedTaxPaidTD = domainEntity.AdjustedTaxPaidTD,
				TotalBiKPaymentTD = domainEntity.TotalBiKPaymentTD,
				TotalTaxableBiKPaymentTD = domainEntity.TotalTaxableBiKPaymentTD,
				TotalNiableBiKPaymentTD = domainEntity.TotalNiableBiKPaymentTD,
				DRPaidTD = domainEntity.DRPaidTD,
				DRNiablePaidTD = domainEntity.DRNiablePaidTD,
				UserID = domainEntity.UserID,
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeesYtdProjection projectedEntity, ref ViewEmployeesYtdEntity domainEntity)
        {
            // Any call throws NotSupportedException before touching domainEntity, so edits made to
            // a ViewEmployeesYtdProjection cannot be written back through this mapping.
            throw new NotSupportedException();
        }
    }
}
