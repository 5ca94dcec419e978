/*
 * Reminder in the registrations area; it adds no data of its own.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Reminder
{
    public class TPRRegistrationDTO : BaseReminderDTO
    {
        public TPRRegistrationDTO()
        {
            Area = RelatedArea.Registrations;
        }
    }
}
