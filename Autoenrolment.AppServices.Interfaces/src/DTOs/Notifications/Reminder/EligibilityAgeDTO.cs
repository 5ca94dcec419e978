/*
 * Reminder in the employee eligibility area; it adds no data of its own.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Reminder
{
    public class EligibilityAgeDTO : BaseReminderDTO
    {
        public EligibilityAgeDTO()
        {
            Area = RelatedArea.EmployeeEligibilty;
        }
    }
}
