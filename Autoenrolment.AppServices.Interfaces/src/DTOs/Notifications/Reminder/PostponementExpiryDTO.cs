/*
 * Reminder in the postponement area; it adds no data of its own.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Reminder
{
    public class PostponementExpiryDTO : BaseReminderDTO
    {
        public PostponementExpiryDTO()
        {
            Area = RelatedArea.Postponement;
        }
    }
}
