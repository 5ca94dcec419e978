/*
 * Phases of a cyclical re-enrolment prompt, each with a display description, in order from before
 * the information phase to after the window.
 */
using System.ComponentModel;

namespace Autoenrolment.AppServices.Interfaces
{
    public enum CyclicalReEnrolmentPhase
    {
        [Description("Before the Information phase")]
        PreInfo,
        [Description("Information Phase")]
        Info,
        [Description("Critical Phase")]
        Critical,
        [Description("Post Critical Pahse during CR Window")]
        PostCriticalInCRWindow,
        [Description("Post Critical Phase after CR Window")]
        PostCriticalAfterCRWindow,
        /// <summary>
        /// None shares value 0 with PreInfo, so a default-initialised phase equals both names.
        /// </summary>
        [Description("Before the Information phase")]
        None = PreInfo
    }
}
