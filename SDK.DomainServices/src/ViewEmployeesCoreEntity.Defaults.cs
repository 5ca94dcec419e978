/*
 * Gives a new employee view entity its starting values: zeros for most numeric figures and codes,
 * false for several flags, and fixed text for two frequency fields, leaving dates and the other
 * strings null.
 */
namespace SDK.DomainServices
{
    using System;

    public partial class ViewEmployeesCoreEntity
    {
         public ViewEmployeesCoreEntity()
         {
             NoOfDaysHolAccrued = new Double?(0.0);
             DirectorStatus = new Int16?((Int16)0);
             Sensitivity = new Int16?((Int16)0);
             PayStatus = new Int16?((Int16)0);
             HolReference = new Int16?((Int16)0);
             HolDaysBF = new Double?(0.0);
             HolDaysCF = new Double?(0.0);
             HolDaysTaken = new Double?(0.0);
             HolDaysRemain = new Double?(0.0);
             HolDaysBooked = new Double?(0.0);
             HolDaysBookedThisPayPeriod = new Double?(0.0);
             HolHoursTaken = new Double?(0.0);
             HolHoursBookedThisPayPeriod = new Double?(0.0);
             HolHoursBF = new Double?(0.0);
             HolHoursCF = new Double?(0.0);
             HolHoursBooked = new Double?(0.0);
             HolHoursRemain = new Double?(0.0);
             ManualHolidayEntitlement = new Double?(0.0);
             ManualEmployeeEntitlement = new Double?(0.0);
             ContractedHours = new Double?(0.0);
             // ContractedHoursFrequency and SalaryEvery are the only strings given a starting
             // value, both the text "Month".
             ContractedHoursFrequency = "Month";
             WaitDays = new Int16?((Int16)0);
             SSPBand = new Int16?((Int16)0);
             SLRPriority = new Int16?((Int16)0);
             SLRProtEarnings = new Double?(0.0);
             PGLRPriority = new Int16?((Int16)0);
             PGLRProtEarnings = new Double?(0.0);
             HolidayFundToAccrue = new Double?(0.0);
             EmployeeEntitlement = new Double?(0.0);
             EmployeeEntitlementToDate = new Double?(0.0);
             PensionableSalary = new Double?(0.0);
             LastNICatForm = new Int16?((Int16)0);
             LastWeekAveCalc = new Int32?((Int32)0);
             BasicSalary = new Double?(0.0);
             SalaryEvery = "Month";
             SspAverage8WeeksPay = new Double?(0.0);
             InitialForm = new Int16?((Int16)0);
             P46Statements = new Int16?((Int16)0);
             // These bools would be false anyway as value-type defaults; the assignments only make
             // the starting state explicit.
             EEACitizen = false;
             Epm6Scheme = false;
             RecentlyBereaved = false;
             // This property is a plain Int16, so it is assigned without a Nullable wrapper.
             GARRADEXPensionContributionBasis = (Int16)0;
             UseDocumentHosting = false;
             // UserID starts at 0 rather than null, so a new instance reports a numeric user value
             // before any is set.
             UserID = new Int32?((Int32)0);
             EmpPeriodDuration = new Int16?((Int16)0);
             NetOfForeignTax = false;
             // These three start at -1, unlike the other numeric fields, so an untouched instance
             // reads neither 0 nor null for them.
             StudentLoanPlanType = new Int32?((Int32)(-1));
             RightToWorkConfirmStatus = new Int32?(-1);
             RightToWorkDocumentType = new Int16?((Int16)(-1));
             EnrolmentExclusionReasonValue = new Int16?((Int16)0);

         }

    }
}
