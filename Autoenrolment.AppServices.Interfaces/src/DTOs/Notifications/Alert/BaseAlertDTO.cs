/*
 * Base for alert notifications: each constructor first sets NotificationType to Alert, then
 * subclasses set their Area.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Alert
{
    public class BaseAlertDTO : NotificationDTO
    {
        public BaseAlertDTO()
        {
            NotificationType = NotificationType.Alert;
        }
    }
}
