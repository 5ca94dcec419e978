/*
 * Alert that sets no Area, so only the base type's defaults apply.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Alert
{
    public class TransferDataDTO : BaseAlertDTO
    {
        public TransferDataDTO()
        {
        }
    }
}
