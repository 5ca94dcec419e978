/*
 * Alert in the early opt-in publishing area that carries the employee's reference number.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Alert
{
    public class NEJHChangeDTO : BaseAlertDTO
    {
        public NEJHChangeDTO()
        {
            Area = RelatedArea.EarlyOptInPublishing;
        }
        public int EmployeeReference { get; set; }
    }
}
