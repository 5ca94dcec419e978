using System;
using Autoenrolment.DomainServices.Calculation;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;


namespace Autoenrolment.DomainServices.Projections
{
    /// <summary>
    /// Represents an effective dated snapshot of EmployerDefined dates, derived from the CyclicalReenrolmentDetailsEntity to provide a history
    /// of changes relating to a specific reenrolment
    /// </summary>
    public class CyclicalReenrolmentDetailsHistory : BaseProjectedDomainEntity<CyclicalReenrolmentDetailsHistoryIdentifier>
    {
        public CyclicalReenrolmentDetailsHistory(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get { return typeof(CyclicalReenrolmentDetailsHistoryEntity); }
        }

        /// <summary>
        /// Copies the calculated window dates as well, so a clone needs no recalculation.
        /// </summary>
        public override object Clone()
        {
            return new CyclicalReenrolmentDetailsHistory(State)
            {
                CRDate = CRDate,
                CRPeriodStart = CRPeriodStart,
                CRSettingsConfirmed = CRSettingsConfirmed,
                InfoPromptShown = InfoPromptShown,
                ExcludeOptOutEmployeesFromCR = ExcludeOptOutEmployeesFromCR,
                ShowReenrolmentPrompt = ShowReenrolmentPrompt,
                CRPeriodEnd = CRPeriodEnd,
                PromptStart = PromptStart,
                WindowStart = WindowStart,
                WindowEnd = WindowEnd
            };
        }

        /// <summary>
        /// The hash covers the stored settings but not PromptStart, WindowStart or WindowEnd, which
        /// are derived by CalculateCyclicReEnrolmentDates.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = 37; // prime

                Hash(ref result, CRDate);
                Hash(ref result, CRPeriodStart);
                Hash(ref result, CRSettingsConfirmed);
                Hash(ref result, InfoPromptShown);
                Hash(ref result, ExcludeOptOutEmployeesFromCR);
                Hash(ref result, ShowReenrolmentPrompt);
                Hash(ref result, CRPeriodEnd);

                return result;
            }
        }

        public DateTime? CRDate { get; set; }
        public DateTime? CRPeriodStart { get; set; }
        public bool CRSettingsConfirmed { get; set; }
        public bool InfoPromptShown { get; set; }
        public bool ExcludeOptOutEmployeesFromCR { get; set; }
        public short? ShowReenrolmentPrompt { get; set; }
        public DateTime? CRPeriodEnd { get; set; }

        /// <summary>
        /// Read from the UID. When it is null, no re-enrolment dates can be derived.
        /// </summary>
        public DateTime? AnniversaryDate
        {
            get { return TypedUID.AnniversaryDate; }
        }

        /// <summary>
        /// Date from which Automatic re-enrolment prompt should be shown to employer because of this history.
        /// </summary>
        public DateTime? PromptStart { get; private set; }

        /// <summary>
        /// Date from which the employer is allowed to do cyclical re-enrolment.
        /// </summary>
        public DateTime? WindowStart { get; private set; }

        /// <summary>
        /// The end date of the cyclical re-enrolment process.
        /// </summary>
        public DateTime? WindowEnd { get; private set; }

        /// <summary>
        /// Does nothing when AnniversaryDate is null, and earlier derived dates stay as they were.
        /// The processDate argument is not used.
        /// </summary>
        public void CalculateCyclicReEnrolmentDates(DateTime? processDate)
        {
            if (AnniversaryDate != null)
            {
                DateTime? promptStart;
                DateTime? windowStart;
                DateTime? windowEnd;

                // The window always comes from the anniversary date, even when CRDate has been
                // set.
                AEDateCalculator.GetCyclicalReEnrolmentWindowDates(AnniversaryDate, out windowStart, out windowEnd);

                // The prompt uses the chosen CRDate when one exists and falls back to the
                // anniversary otherwise.
                AEDateCalculator.GetCyclicalReEnrolmentInfoPromptStart(CRDate ?? AnniversaryDate, ShowReenrolmentPrompt, out promptStart);

                PromptStart = promptStart;
                WindowStart = windowStart;
                WindowEnd = windowEnd;

                // Fills CRDate only after the prompt is calculated, so a later call gives the same
                // result.
                CRDate = CRDate ?? AnniversaryDate;
            }
        }

        /// <summary>
        /// Can be used in a CompositeSpecification as a check that the data-entry has confirmed the settings and so all data points are populated.
        /// </summary>
        public bool AreCyclicalReenrolmentSettingsPopulated
        {
            get
            {
                return AnniversaryDate != null
                       && CRPeriodStart != null
                       && CRPeriodEnd != null
                       && PromptStart != null
                       && WindowStart != null
                       && WindowEnd != null
                       && ShowReenrolmentPrompt != null;
            }
        }
    }
}
