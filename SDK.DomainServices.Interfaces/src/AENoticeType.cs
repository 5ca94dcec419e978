/*
 * Notice kinds numbered 0 to 7, with OptOutNotice as the declared default. WorkerJoining is an
 * alias of WorkerJoiningNotice (2) and has the same description.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(AENoticeType.OptOutNotice)]
    public enum AENoticeType
    {
        [Description("OptOutNotice")]
        OptOutNotice
      ,[Description("VoluntaryTermination")]
        VoluntaryTermination
      , [Description("WorkerJoiningNotice")]
        WorkerJoiningNotice
      , [Description("PensionNotice")]
        PensionNotice
      , [Description("InvalidOptOutNotice")]
        InvalidOptOutNotice,
        [Description("Updated")]
        Updated = 5,
        /// <summary>
        /// GetValueFromDescription with the text "OptOutWaiver" matches this description and
        /// returns this member, value 6.
        /// </summary>
        [Description("OptOutWaiver")]
        OptOutWavier = 6,
        [Description("BackToWorkOptOutWaiver")]
        BackToWorkOptOutWavier = 7,
        [Description("WorkerJoiningNotice")]
        WorkerJoining = WorkerJoiningNotice
    }
}
