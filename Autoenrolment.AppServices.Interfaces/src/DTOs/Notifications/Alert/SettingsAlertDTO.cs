/*
 * Alert in the settings area; it adds no data of its own.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Alert
{
    public class SettingsAlertDTO : BaseAlertDTO
    {
        public SettingsAlertDTO()
        {
            Area = RelatedArea.Settings;
        }
    }
}
