using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.Generic;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// The dates and settings for cyclical re-enrolment. All the dates are nullable and stay null
    /// until settings or the calculation fill them in.
    /// </summary>
    public class CyclicalReEnrolmentDetailsDTO : IDTO
    {
        /// <summary>
        /// The anniversary date.
        /// </summary>
        public DateTime? CyclicalDate { get; set; }

        /// <summary>
        /// The date after the promt period start when the user is notifed they are in the cr period.
        /// </summary>
        public DateTime? PromptStart { get; set; }

        /// <summary>
        /// The start date of the period in which any employees allready a member of a pensions scheme will need to be re-enrolled.
        /// </summary>
        public DateTime? WindowStart { get; set; }

        /// <summary>
        /// The end date of the period in which any employees allready a member of a pensions scheme will need to be re-enrolled.
        /// </summary>
        public DateTime? WindowEnd { get; set; }

        /// <summary>
        /// Records whether the user has confirmed the re-enrolment settings.
        /// </summary>
        public bool SettingsConfirmed { get; set; }

        /// <summary>
        /// The current phase of the cylcical reenrollment process.
        /// </summary>
        public Autoenrolment.AppServices.Interfaces.CyclicalReEnrolmentPhase Phase { get; set; }

        /// <summary>
        /// if TRUE all employees that are membed of a pension scheme and opted out will be excluded from cyclical reenrollment.
        /// </summary>
        public bool ExcludeOptOutEmployeesFromCR { get; set; }

        /// <summary>
        /// This stores what option has been chosen from the Settings Screen for display re-enrolment prompt.
        /// </summary>
        public ShowReenrolmentPromptOption PromptOption { get; set; }

        /// <summary>
        /// Relating to enum ShowReenrolmentPromptOption, this is the count that needs showing in the UI.
        /// </summary>
        /// <remarks>Days Since Started count.</remarks>
        public short? ShowReenrolmentPrompt { get; set; }

        /// <summary>
        /// This should only ever be set by the settings screen or the data import.
        /// </summary>
        public DateTime? AnniversaryDate { get; set; }
        /// <summary>
        /// Populated by the calculation event.
        /// </summary>
        public DateTime? CRPeriodStart { get; set; }
        /// <summary>
        /// Populated by the calculation event.
        /// </summary>
        public DateTime? CRPeriodEnd { get; set; }

        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
    }

    /// <summary>
    /// Members are declared in the order the phases happen. Their values follow that order, so
    /// adding a member in the middle changes the numbers of every member after it.
    /// </summary>
    public enum CyclicalReEnrolmentPhase
    {
        /// <summary>
        /// Phase states that settings are turned off.
        /// </summary>
        SettingsTurnedOff,
        /// <summary>
        /// Phase states the number of days till turned on.
        /// </summary>
        ShowDaysUntilReEnrolment,
        PromptPeriod,
        /// <summary>
        /// Phase states the number of days till re-enrolment ends.
        /// </summary>
        ShowDaysRemainingBeforeReEnrolmentEnd,
        FinalDay,
        PostCR,

    }
}
