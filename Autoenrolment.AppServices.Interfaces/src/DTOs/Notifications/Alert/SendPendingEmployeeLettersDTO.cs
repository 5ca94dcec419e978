/*
 * Alert in the letters area for pending employee letters; it adds no data of its own.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Alert
{
    public class SendPendingEmployeeLettersDTO : BaseAlertDTO
    {
        public SendPendingEmployeeLettersDTO()
        {
            Area = RelatedArea.Letters;
        }
    }
}
