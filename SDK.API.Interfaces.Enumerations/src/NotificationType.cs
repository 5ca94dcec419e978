using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// The kind of notification shown to the user.
    /// </summary>
    [Serializable]
    public enum NotificationType
    {
        [Description("Alert")]
        Alert,
        [Description("Reminder")]
        Reminder,
        [Description("System")]
        System,
        [Description("Desktop")]
        Desktop
    }
}
