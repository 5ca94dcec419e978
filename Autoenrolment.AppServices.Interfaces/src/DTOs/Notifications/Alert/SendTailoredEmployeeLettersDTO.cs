/*
 * Alert in the letters area for tailored employee letters; it adds no data of its own.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Alert
{
    public class SendTailoredEmployeeLettersDTO : BaseAlertDTO
    {
        public SendTailoredEmployeeLettersDTO()
        {
            Area = RelatedArea.Letters;
        }
    }
}
