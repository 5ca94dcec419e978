/*
 * Builds a lambda expression that turns a row of the employee history view into a
 * ViewEmployeeHistoryProjection by copying every listed column to the property of the same name,
 * and refuses the reverse mapping. Each ToProjection call yields one expression, and that
 * expression carries the IState given there into each projection's constructor. The following
 * groups all pass through unchanged, with nothing computed, formatted or checked here: period
 * details, personal and address fields, bank details, flags and the to-date totals.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Only ToProjection carries logic, while FromProjection satisfies BaseProjectionMapping and
    /// throws.
    /// </summary>
    public class ViewEmployeeHistoryProjectionMapping : BaseProjectionMapping<ViewEmployeeHistoryEntity, ViewEmployeeHistoryProjection>
    {	 
        /// <summary>
        /// Because the result is an Expression rather than a compiled Func, the initializer below
        /// is kept as a tree for the consumer to compile or translate, so the body should stay
        /// limited to property reads. The captured state is the one passed in now, and projections
        /// built later from this expression all receive that same instance.
        /// </summary>
        public override Expression<Func<ViewEmployeeHistoryEntity, ViewEmployeeHistoryProjection>> ToProjection(IState state)
        {
            // Look-alike pairs such as DepartmentReference and DeptReference, or CCRef and
            // CCReference, are each read from their own entity property, so changing one does not
            // update the other. To-date totals are copied, not summed. For example, an entity with
            // TotalGrossTD 1200.00 and NetPayTD 950.00 gives a projection with exactly 1200.00 and
            // 950.00. Any projection property absent from this list keeps the value set by the
            // constructor.
            return domainEntity => new ViewEmployeeHistoryProjection(state)
            {
				UID = domainEntity.UID,
				PeriodStart = domainEntity.PeriodStart,
				PeriodEnd = domainEntity.PeriodEnd,
				HistoryRef = domainEntity.HistoryRef,
				ProcessDate = domainEntity.ProcessDate,
				TaxWeek = domainEntity.TaxWeek,
				TaxMonth = domainEntity.TaxMonth,
				TaxYearStart = domainEntity.TaxYearStart,
				PaymentMethod = domainEntity.PaymentMethod,
				PaymentPeriod = domainEntity.PaymentPeriod,
				ProcessPeriod = domainEntity.ProcessPeriod,
				Surname = domainEntity.Surname,
				Forename = domainEntity.Forename,
				Title = domainEntity.Title,
				TitleAndName = domainEntity.TitleAndName,
				Address1 = domainEntity.Address1,
				Address2 = domainEntity.Address2,
				Address3 = domainEntity.Address3,
				Address4 = domainEntity.Address4,
				Address5 = domainEntity.Address5,
				Postcode = domainEntity.Postcode,
				EmailAddress = domainEntity.EmailAddress,
				Telephone = domainEntity.Telephone,
				Gender = domainEntity.Gender,
				MaritalStatus = domainEntity.MaritalStatus,
				NINumber = domainEntity.NINumber,
				WorksNumber = domainEntity.WorksNumber,
				DirectorStatus = domainEntity.DirectorStatus,
				Sensitivity = domainEntity.Sensitivity,
DateDirshipBegan = domainEntity.DateDirshipBegan,
				PayStatus = domainEntity.PayStatus,
				UseAttachTables = domainEntity.UseAttachTables,
				DepartmentReference = domainEntity.DepartmentReference,
				DeptReference = domainEntity.DeptReference,
				DepartmentName = domainEntity.DepartmentName,
				CCRef = domainEntity.CCRef,
				CCReference = domainEntity.CCReference,
				CCName = domainEntity.CCName,
				ManualNICFlag = domainEntity.ManualNICFlag,
				ManualSSPFlag = domainEntity.ManualSSPFlag,
				ManualSMPFlag = domainEntity.ManualSMPFlag,
				HolidaysTaken = domainEntity.HolidaysTaken,
				EmployeeEntitlement = domainEntity.EmployeeEntitlement,
				HolDayBF = domainEntity.HolDayBF,
				PayslipComment = domainEntity.PayslipComment,
				SLFromDate = domainEntity.SLFromDate,
				SLToDate = domainEntity.SLToDate,
				SLPriority = domainEntity.SLPriority,
				SLProtEarns = domainEntity.SLProtEarns,
				SortCode = domainEntity.SortCode,
				BankAcctNumber = domainEntity.BankAcctNumber,
				BankAcctName = domainEntity.BankAcctName,
				BldSocNumber = domainEntity.BldSocNumber,
				SecondSortCode = domainEntity.SecondSortCode,
				SecondBankAcctNumber = domainEntity.SecondBankAcctNumber,
				SecondBankAcctName = domainEntity.SecondBankAcctName,
				SecondBldSocNumber = domainEntity.SecondBldSocNumber,
				BACSReference = domainEntity.BACSReference,
				ManualSAPFlag = domainEntity.ManualSAPFlag,
				ManualSPPFlag = domainEntity.ManualSPPFlag,
				HolUnitsRemain = domainEntity.HolUnitsRemain,
				HolUnitsTaken = domainEntity.HolUnitsTaken,
				HolEntitlementPeriod = domainEntity.HolEntitlementPeriod,
				P45Gross = domainEntity.P45Gross,
				P45Tax = domainEntity.P45Tax,
				TotalGrossTD = domainEntity.TotalGrossTD,
				NICGrossTD = domainEntity.NICGrossTD,
				TaxGrossTD = domainEntity.TaxGrossTD,
				TotalTaxTD = domainEntity.TotalTaxTD,
				StdEarnsTD = domainEntity.StdEarnsTD,
				EmployerNICTD = domainEntity.EmployerNICTD,
				EmployeeNICTD = domainEntity.EmployeeNICTD,
				SSPPaidTD = domainEntity.SSPPaidTD,
				SSPPaidInPIW = domainEntity.SSPPaidInPIW,
				SMPPaidTD = domainEntity.SMPPaidTD,
				SMPWksTD = domainEntity.SMPWksTD,
				PensnEmployerTD = domainEntity.PensnEmployerTD,
				PensnEmployeeTD = domainEntity.PensnEmployeeTD,
				HolPayTD = domainEntity.HolPayTD,
				NetPayTD = domainEntity.NetPayTD,
				SAPPaidTD = domainEntity.SAPPaidTD,
				SAPWksTD = domainEntity.SAPWksTD,
				SPPPaidTD = domainEntity.SPPPaidTD,
				ShPPPaidTD = domainEntity.ShPPPaidTD,
				SPPWksTD = domainEntity.SPPWksTD,
				ShPPWksTD = domainEntity.ShPPWksTD,
				SPPAWksTD = domainEntity.SPPAWksTD,
				TotalBiKPaymentTD = domainEntity.TotalBiKPaymentTD,
				TotalTaxableBiKPaymentTD = domainEntity.TotalTaxableBiKPaymentTD,
				TotalNiableBiKPaymentTD = domainEntity.TotalNiableBiKPaymentTD,
				EnterPaymentNotes = domainEntity.EnterPaymentNotes,
				SalarySacrificeTD = domainEntity.SalarySacrificeTD,
				UserID = domainEntity.UserID,
				SalarySacrificeDeductionAmount = domainEntity.SalarySacrificeDeductionAmount,
				DRPaidTD = domainEntity.DRPaidTD,
				DRNiablePaidTD = domainEntity.DRNiablePaidTD,
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeHistoryProjection projectedEntity, ref ViewEmployeeHistoryEntity domainEntity)
        {
            // Throwing means domainEntity is never reassigned through the ref parameter, and
            // callers that reach this method get NotSupportedException at run time rather than a
            // compile error.
            throw new NotSupportedException();
        }
    }
}
