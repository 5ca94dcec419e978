/*
 * Suggests a postponement date for an eligible jobholder from the changes flagged on the
 * assessment and the company's postponement settings. It finds the tax period for the enrolment
 * date and asks the assessment whether the employee changed across it and the previous period. It
 * then tests the new starter, pay in thresholds and past twenty-two flags in that order, acting on
 * the first whose setting is not Do. The result is either the start of the next pay reference
 * period or the tax period found three months after enrolment. Null means no date was suggested.
 */
using System;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices.Interfaces;
using AssessmentMonitor = SDK.DomainServices.Interfaces.ChangeReason;

namespace Autoenrolment.DomainServices
{
    public class PostponementDateCalculator : IPostponementDateCalculator
    {
        public DateTime? GetEligibleJobholderSuggestedPostponementDate(Company company, IEmployeeAssessment employeeAssessment, IAETaxPeriodCalculator taxPeriod)
        {
            DateTime? postponementDate = null;

            DateTime current = DateTime.MinValue;
            DateTime previous = DateTime.MinValue;
            QualifyingEarningsPeriod earningsPeriod = employeeAssessment.PayFrequency;
            // The cast throws if the assessment has no enrolment date, so callers must set it
            // first.
            DateTime enrolmentDate = (DateTime)employeeAssessment.EnrolmentDate;
            // get the tax period associated with the AE date

            if (!taxPeriod.FindTaxPeriod(earningsPeriod, enrolmentDate, ref current, ref previous))
            {
                // A failed tax period lookup ends the calculation with no suggested date.
                return null;
            }
            // Runs before the ChangedThisPeriod flags are tested below, using the current and
            // previous values the lookup just filled.
            employeeAssessment.HasEmployeeChanged(company, current, previous, enrolmentDate);

            AutoEnrolmentSettings aeSettings = company.Navigation.AutoEnrolmentSetting();
            // Flags are tested with bitwise AND, so several may be set at once, but only the first
            // matching branch runs: new starter wins over pay spike, which wins over past
            // twenty-two.
            if ((employeeAssessment.ChangedThisPeriod & AssessmentMonitor.NewStarter) == AssessmentMonitor.NewStarter && aeSettings.PostponeNewStarters != PostponementOption.Do)
            {
                // select the appropriate dates based on if postponed to end of current pay period or end of current tax period
                if (aeSettings.PostponeNewStarters == PostponementOption.EndOfPayReferencePeriod)
                {
                    DateTime start = DateTime.MinValue;
                    DateTime end = DateTime.MinValue;
                    // Asks for the period one step after current; its start becomes the suggested
                    // date, and the date stays null if the call returns false.
                    if (AEDateCalculator.DateOfFuturePeriod(current, 1, earningsPeriod, ref start, ref end))
                        postponementDate = start;
                }
                else
                {
                    // Any option other than Do and EndOfPayReferencePeriod lands here; for an
                    // enrolment date of 15 January the lookup uses 15 April, and the current value
                    // it returns is the date. This overwrites current and previous.
                    if (taxPeriod.FindTaxPeriod(earningsPeriod, enrolmentDate.AddMonths(3), ref current, ref previous))
                        postponementDate = current;
                }
            }
            else if ((employeeAssessment.ChangedThisPeriod & AssessmentMonitor.PayInThresholds) == AssessmentMonitor.PayInThresholds && aeSettings.PostponePaySpike != PostponementOption.Do)
            {
                // select the appropriate dates based on if postponed to end of current pay period or end of current tax period
                if (aeSettings.PostponePaySpike == PostponementOption.EndOfPayReferencePeriod)
                {
                    DateTime start = DateTime.MinValue;
                    DateTime end = DateTime.MinValue;
                    // Same next-period step as the new starter branch.
                    if (AEDateCalculator.DateOfFuturePeriod(current, 1, earningsPeriod, ref start, ref end))
                        postponementDate = start;
                }
                else
                {
                    // Same three-month tax period lookup as the new starter branch.
                    if (taxPeriod.FindTaxPeriod(earningsPeriod, enrolmentDate.AddMonths(3), ref current, ref previous))
                        postponementDate = current;
                }
            }
            else if ((employeeAssessment.ChangedThisPeriod & AssessmentMonitor.PastTwentyTwo) == AssessmentMonitor.PastTwentyTwo && aeSettings.PostponeTwentyTwo != PostponementOption.Do)
            {
                // select the appropriate dates based on if postponed to end of current pay period or end of current tax period
                if (aeSettings.PostponeTwentyTwo == PostponementOption.EndOfPayReferencePeriod)
                {
                    DateTime start = DateTime.MinValue;
                    DateTime end = DateTime.MinValue;
                    // Same next-period step as the new starter branch.
                    if (AEDateCalculator.DateOfFuturePeriod(current, 1, earningsPeriod, ref start, ref end))
                        postponementDate = start;
                }
                else
                {
                    // Same three-month tax period lookup as the new starter branch.
                    if (taxPeriod.FindTaxPeriod(earningsPeriod, enrolmentDate.AddMonths(3), ref current, ref previous))
                        postponementDate = current;
                }
            }

            // Null when no flag matched, the matching option is Do, or the date lookup failed.
            return postponementDate;
        }
    }
}
