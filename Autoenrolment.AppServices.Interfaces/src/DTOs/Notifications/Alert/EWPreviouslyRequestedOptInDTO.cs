/*
 * Alert for early opt-in publishing that also carries the reference number of the employee
 * concerned.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Alert
{
    public class EWPreviouslyRequestedOptInDTO : BaseAlertDTO
    {
        public EWPreviouslyRequestedOptInDTO()
        {
            Area = RelatedArea.EarlyOptInPublishing;
        }

        public int EmployeeReference { get; set; }
    }
}
