/*
 * Wraps a notification DTO with the area, type and identifiers needed to show it, classes it as an
 * alert or a reminder, and displays its message.
 */
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Wrappers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.Wrappers
{
    public class NotificationWrapper : WrapperBase<NotificationDTO>
    {
        public NotificationWrapper(NotificationDTO dto) : base(dto) { }

        public RelatedArea Area { get; set; }

        public NotificationType NotificationType { get; set; }

        public IClientIdentifier Parent { get; set; }

        public IClientIdentifier UID { get; set; }

        public bool IsAlert
        {
            get { return NotificationType == NotificationType.Alert; }
        }

        /// <summary>
        /// Any notification type other than Alert counts as a reminder.
        /// </summary>
        public bool IsReminder
        {
            get { return !IsAlert; }
        }

        public override string ToString()
        {
            if (DTO != null)
                return DTO.Message;

            return string.Empty;
        }
    }
}
