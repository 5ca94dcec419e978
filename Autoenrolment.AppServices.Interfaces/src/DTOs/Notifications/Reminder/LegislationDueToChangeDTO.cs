/*
 * Reminder in the employer duties area; it adds no data of its own.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Reminder
{
    public class LegislationDueToChangeDTO : BaseReminderDTO
    {
        public LegislationDueToChangeDTO()
        {
            Area = RelatedArea.EmployersDuties;
        }
    }
}
