/*
 * Base for reminder notifications: its constructor sets NotificationType to Reminder before
 * subclasses set their Area.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Reminder
{
    public class BaseReminderDTO : NotificationDTO
    {
        public BaseReminderDTO()
        {
            NotificationType = NotificationType.Reminder;
        }
    }
}
