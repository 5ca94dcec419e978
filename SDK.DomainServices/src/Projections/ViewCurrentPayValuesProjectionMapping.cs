/*
 * Turns a stored current-pay-values row into its projection object, in one direction only.
 * ToProjection returns an expression that, for a given entity, builds the projection from the
 * caller's state and then copies each listed pay, tax, pension and holiday fund member across by
 * name. Each call to ToProjection makes a new expression around whatever state it receives, so two
 * calls with different states give independent mappings. FromProjection always rejects the reverse
 * direction, so this mapping can feed reads but can never update an entity.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices.Projections
{
/// <summary>
/// Projection mapping for ViewCurrentPayValues.
/// </summary>
    public class ViewCurrentPayValuesProjectionMapping : BaseProjectionMapping<ViewCurrentPayValuesEntity, ViewCurrentPayValuesProjection>
    {
        #region Overrides of BaseProjectionMapping<T,T2>

        /// <summary>
        /// Builds an expression tree rather than a compiled delegate, so the mapping can be handed
        /// to a query provider and translated or compiled by the caller. Every member is a straight
        /// copy with no computation, null handling or conversion, so a null or out-of-range stored
        /// value reaches the projection unchanged. The projection type and the entity must expose
        /// members with matching names and assignable types; renaming or retyping one side breaks
        /// this initializer at compile time. Only members listed here are populated; any projection
        /// member left out keeps its default value.
        /// </summary>
        public override Expression<Func<ViewCurrentPayValuesEntity, ViewCurrentPayValuesProjection>> ToProjection(IState state)
        {
            // The state passed to ToProjection is captured as a closure constant inside the
            // expression, so every projection built from one returned expression shares that same
            // state object. A query provider that cannot translate a constructor call with a
            // captured argument would fail here, so callers need to materialise entities before
            // applying this where that matters. Members are assigned in the order written after
            // the constructor runs, so the constructor cannot rely on any of them.
            return domainEntity => new ViewCurrentPayValuesProjection(state) 
            {
                UID = domainEntity.UID,
                ProcessPeriod = domainEntity.ProcessPeriod,
                TotalGross = domainEntity.TotalGross,
                GrossForTax = domainEntity.GrossForTax,
                GrossForTaxTD = domainEntity.GrossForTaxTD,
                GrossForNIC = domainEntity.GrossForNIC,
                FreePayTD = domainEntity.FreePayTD,
                AddPayTD = domainEntity.AddPayTD,
                AdjustTaxPayTD = domainEntity.AdjustTaxPayTD,
                PreTaxPay = domainEntity.PreTaxPay,
                PreTaxDed = domainEntity.PreTaxDed,
                TaxDueTD = domainEntity.TaxDueTD,
                TaxDue = domainEntity.TaxDue,
                KCodeRegLimit = domainEntity.KCodeRegLimit,
                TaxPaid = domainEntity.TaxPaid,
                TaxNotCol = domainEntity.TaxNotCol,
                TaxPaidTD = domainEntity.TaxPaidTD,
                PstTaxPay = domainEntity.PstTaxPay,
                PstTaxDed = domainEntity.PstTaxDed,
                CourtOrders = domainEntity.CourtOrders,
                StdNICEarns = domainEntity.StdNICEarns,
                EmployeeNIC = domainEntity.EmployeeNIC,
                EmployerNIC = domainEntity.EmployerNIC,
                ConOutNICEarns = domainEntity.ConOutNICEarns,
                ConOutNICEmployee = domainEntity.ConOutNICEmployee,
                NetPay1 = domainEntity.NetPay1,
                CashRndBF = domainEntity.CashRndBF,
                NetPay2 = domainEntity.NetPay2,
                CashRndCF = domainEntity.CashRndCF,
                RndNetPay = domainEntity.RndNetPay,
                TaxCode = domainEntity.TaxCode,
                Wk1BasisFlag = domainEntity.Wk1BasisFlag,
                SSPPaid = domainEntity.SSPPaid,
                SMPPaid = domainEntity.SMPPaid,
                NICat = domainEntity.NICat,
                ConOutFlag = domainEntity.ConOutFlag,
                StdNICEarnsHol = domainEntity.StdNICEarnsHol,
                NICEarnsToLEL = domainEntity.NICEarnsToLEL,
                NICEarnsToET = domainEntity.NICEarnsToET,
                NICEarnsToEeET = domainEntity.NICEarnsToEeET,
                NICEarnsToErET = domainEntity.NICEarnsToErET,
                NICEarnsToUAP = domainEntity.NICEarnsToUAP,
                NICEarnsToUEL = domainEntity.NICEarnsToUEL,
                TaxRefundWithheld = domainEntity.TaxRefundWithheld,
                PaidTaxRefundWithheld = domainEntity.PaidTaxRefundWithheld,
                HolidayFundIsPercentage = domainEntity.HolidayFundIsPercentage,
                HolidayFundAfterAccrual = domainEntity.HolidayFundAfterAccrual,
                HolidayFundToPay = domainEntity.HolidayFundToPay,
                HolidayFundPaid = domainEntity.HolidayFundPaid,
                HolidayFundIsPercentageHol = domainEntity.HolidayFundIsPercentageHol,
                HolidayFundToPayHol = domainEntity.HolidayFundToPayHol,
                HolidayFundPaidHol = domainEntity.HolidayFundPaidHol,
                HolidayFundAccrued = domainEntity.HolidayFundAccrued,
                HolidayFundAccruedHol = domainEntity.HolidayFundAccruedHol,
                DirEENICCur = domainEntity.DirEENICCur,
                DirERNICCur = domainEntity.DirERNICCur,
                DirERRebateCur = domainEntity.DirERRebateCur,
                DirEERebateCur = domainEntity.DirEERebateCur,
                DirEENICPrv1 = domainEntity.DirEENICPrv1,
                DirERNICPrv1 = domainEntity.DirERNICPrv1,
                DirERRebatePrv1 = domainEntity.DirERRebatePrv1,
                DirEERebatePrv1 = domainEntity.DirEERebatePrv1,
                DirEarnsAdjPrv1 = domainEntity.DirEarnsAdjPrv1,
                DirEENICPrv2 = domainEntity.DirEENICPrv2,
                DirERNICPrv2 = domainEntity.DirERNICPrv2,
                DirERRebatePrv2 = domainEntity.DirERRebatePrv2,
                DirEERebatePrv2 = domainEntity.DirEERebatePrv2,
                DirEarnsAdjPrv2 = domainEntity.DirEarnsAdjPrv2,
                DirEENICPrv3 = domainEntity.DirEENICPrv3,
                DirERNICPrv3 = domainEntity.DirERNICPrv3,
                DirERRebatePrv3 = domainEntity.DirERRebatePrv3,
                DirEERebatePrv3 = domainEntity.DirEERebatePrv3,
                DirEarnsAdjPrv3 = domainEntity.DirEarnsAdjPrv3,
                RndNetPaySecAcc = domainEntity.RndNetPaySecAcc,
                NetForGrossCur = domainEntity.NetForGrossCur,
                NetForGrossHol = domainEntity.NetForGrossHol,
                TaxCostOfNetPay = domainEntity.TaxCostOfNetPay,
                NICostOfNetPay = domainEntity.NICostOfNetPay,
                CostOfNetPay = domainEntity.CostOfNetPay,
                TotalLoansPaid = domainEntity.TotalLoansPaid,
                TotalLoansPaidHol = domainEntity.TotalLoansPaidHol,
                SAPPaid = domainEntity.SAPPaid,
                SPPPaid = domainEntity.SPPPaid,
                ShPPPaid = domainEntity.ShPPPaid,
                SPPAPaid = domainEntity.SPPAPaid,
                HolidayFundPaidByEmployer = domainEntity.HolidayFundPaidByEmployer,
                HolidayFundContribByEmployee = domainEntity.HolidayFundContribByEmployee,
                OnHoliday = domainEntity.OnHoliday,
                HolPrd = domainEntity.HolPrd,
                HolBase = domainEntity.HolBase,
                HolPay = domainEntity.HolPay,
                StartPIWDate = domainEntity.StartPIWDate,
                SSPWks = domainEntity.SSPWks,
                SSPBand = domainEntity.SSPBand,
                SMPWks = domainEntity.SMPWks,
                SMPRecovd = domainEntity.SMPRecovd,
                SMPNICComp = domainEntity.SMPNICComp,
                NICHolRecovd = domainEntity.NICHolRecovd,
                RefundFlag = domainEntity.RefundFlag,
                ChequeNo = domainEntity.ChequeNo,
                EmployerPensCur = domainEntity.EmployerPensCur,
                EmployerPensHol = domainEntity.EmployerPensHol,
                EmployeePensCur = domainEntity.EmployeePensCur,
                EmployeePensHol = domainEntity.EmployeePensHol,
                User8Wks = domainEntity.User8Wks,
                ErsMinPayCOMPS = domainEntity.ErsMinPayCOMPS,
                EesMinPayCOMPS = domainEntity.EesMinPayCOMPS,
                ProcessDate = domainEntity.ProcessDate,
                ProcessMonth = domainEntity.ProcessMonth,
                ProcessWeek = domainEntity.ProcessWeek,
                ProcessYear = domainEntity.ProcessYear,
                TotalAttachCur = domainEntity.TotalAttachCur,
                TotalAttachHol = domainEntity.TotalAttachHol,
                TotalAttach = domainEntity.TotalAttach,
                NICHolNotConOut = domainEntity.NICHolNotConOut,
                WaitDays = domainEntity.WaitDays,
                EndPIWDate = domainEntity.EndPIWDate,
                AVCAmountCur = domainEntity.AVCAmountCur,
                AVCAmountHol = domainEntity.AVCAmountHol,
                EmployeeAPCAmountCur = domainEntity.EmployeeAPCAmountCur,
                EmployeeAPCAmountHol = domainEntity.EmployeeAPCAmountHol,
                EmployerAPCAmountCur = domainEntity.EmployerAPCAmountCur,
                EmployerAPCAmountHol = domainEntity.EmployerAPCAmountHol,
                Pensionable = domainEntity.Pensionable,
                QualifyingEarnings = domainEntity.QualifyingEarnings,
                QualifyingEarningsHol = domainEntity.QualifyingEarningsHol,
                AeEmployeeMinimum = domainEntity.AeEmployeeMinimum,
                AeEmployerMinimum = domainEntity.AeEmployerMinimum,
                AeTotalMinimum = domainEntity.AeTotalMinimum,
                AeEmployeeMinimumHol = domainEntity.AeEmployeeMinimumHol,
                AeEmployerMinimumHol = domainEntity.AeEmployerMinimumHol,
                AeTotalMinimumHol = domainEntity.AeTotalMinimumHol,
                GARRADEXPensionableHoursCur = domainEntity.GARRADEXPensionableHoursCur,
                GARRADEXPensionableHoursHol = domainEntity.GARRADEXPensionableHoursHol,
                EmployerRebate = domainEntity.EmployerRebate,
                EmployeeRebate = domainEntity.EmployeeRebate,
                TaxCreditsCur = domainEntity.TaxCreditsCur,
                TaxCreditsHol = domainEntity.TaxCreditsHol,
                SLRPaymentCur = domainEntity.SLRPaymentCur,
                SLRPaymentHol = domainEntity.SLRPaymentHol,
                PGLRPaymentCur = domainEntity.PGLRPaymentCur,
                PGLRPaymentHol = domainEntity.PGLRPaymentHol,
                EmployeeRebatePaid = domainEntity.EmployeeRebatePaid,
                TotalAttachCosts = domainEntity.TotalAttachCosts,
                PrimaryRebate = domainEntity.PrimaryRebate,
                SecondaryRebate = domainEntity.SecondaryRebate,
                RecalcSMPEntitlement = domainEntity.RecalcSMPEntitlement,
                SAPWks = domainEntity.SAPWks,
                SAPRecovd = domainEntity.SAPRecovd,
                SAPNICComp = domainEntity.SAPNICComp,
                RecalcSAPEntitlement = domainEntity.RecalcSAPEntitlement,
                SPPWks = domainEntity.SPPWks,
                ShPPWks = domainEntity.ShPPWks,
                SPPAWks = domainEntity.SPPAWks,
                SPPRecovd = domainEntity.SPPRecovd,
                SPPNICComp = domainEntity.SPPNICComp,
                ShPPRecovd = domainEntity.ShPPRecovd,
                ShPPNICComp = domainEntity.ShPPNICComp,
                RecalcSPPEntitlement = domainEntity.RecalcSPPEntitlement,
                SSPPaidTD = domainEntity.SSPPaidTD,
                SMPWeeksCurrentlyDue = domainEntity.SMPWeeksCurrentlyDue,
                SAPWeeksCurrentlyDue = domainEntity.SAPWeeksCurrentlyDue,
                SPPWeeksCurrentlyDue = domainEntity.SPPWeeksCurrentlyDue,
                ShPPWeeksCurrentlyDue = domainEntity.ShPPWeeksCurrentlyDue,
                SPPAWeeksCurrentlyDue = domainEntity.SPPAWeeksCurrentlyDue,
                EmployerCost = domainEntity.EmployerCost,
                SalarySacrificeAmount = domainEntity.SalarySacrificeAmount,
                GrossPayForSalarySacrifice = domainEntity.GrossPayForSalarySacrifice,
                SalarySacrificeDeductionAmount = domainEntity.SalarySacrificeDeductionAmount,
                JobholderStatus = domainEntity.JobholderStatus,
                JobholderStatusText = domainEntity.JobholderStatusText,
                AutoEnrolmentStatus = domainEntity.AutoEnrolmentStatus,
                AutoEnrolmentStatusText = domainEntity.AutoEnrolmentStatusText,
                ForeignTaxCreditCur = domainEntity.ForeignTaxCreditCur,
                ForeignTaxCreditHol = domainEntity.ForeignTaxCreditHol,
                AdjustedTaxPaid = domainEntity.AdjustedTaxPaid,
                ForeignTaxCreditTD = domainEntity.ForeignTaxCreditTD,
                AdjustedTaxPaidTD = domainEntity.AdjustedTaxPaidTD,
                TotalBiKPaymentCur = domainEntity.TotalBiKPaymentCur,
                TotalBiKPaymentHol = domainEntity.TotalBiKPaymentHol,
                TotalTaxableBiKPaymentCur = domainEntity.TotalTaxableBiKPaymentCur,
                TotalTaxableBiKPaymentHol = domainEntity.TotalTaxableBiKPaymentHol,
                TotalNiableBiKPaymentCur = domainEntity.TotalNiableBiKPaymentCur,
                TotalNiableBiKPaymentHol = domainEntity.TotalNiableBiKPaymentHol,
                DRPaymentCur = domainEntity.DRPaymentCur,
                DRPaymentHol = domainEntity.DRPaymentHol

            };
        }

        #endregion

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewCurrentPayValuesProjection projectedEntity, ref ViewCurrentPayValuesEntity domainEntity)
        {
            // Throwing here, rather than returning without doing anything, makes any attempt to
            // map a projection back fail at once. A caller expecting domainEntity to be replaced
            // through the ref parameter sees the error instead of quietly keeping the old entity.
            // Neither argument is read first, so a null projectedEntity or domainEntity reaches
            // this same NotSupportedException.
            throw new NotSupportedException();
        }
    }

}
