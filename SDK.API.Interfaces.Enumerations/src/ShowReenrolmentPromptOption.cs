/*
 * Controls when a re-enrolment prompt is shown: always, or only within a window.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [Serializable, DefaultValue(ShowReenrolmentPromptOption.Always)]
    public enum ShowReenrolmentPromptOption
    {
        [Description("Always")]
        Always,
        [Description("OnlyInWindow")]
        OnlyInWindow
    }
}
