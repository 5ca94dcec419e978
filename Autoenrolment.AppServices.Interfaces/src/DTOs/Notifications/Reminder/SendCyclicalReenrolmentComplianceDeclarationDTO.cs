/*
 * Reminder in the auto-enrolment rules area for the compliance declaration.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Reminder
{
    public class SendCyclicalReenrolmentComplianceDeclarationDTO : BaseReminderDTO
    {
        public SendCyclicalReenrolmentComplianceDeclarationDTO()
        {
            Area = RelatedArea.AERules;
        }
    }
}
