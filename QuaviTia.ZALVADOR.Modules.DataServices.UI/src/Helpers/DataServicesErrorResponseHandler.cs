using System.Linq;
using SDK.API.Interfaces;

namespace DataServices.UI.Helpers
{
    public class DataServicesErrorResponseHandler 
    {
        public HandleResponseEnum HandleResponse(IValidationCollection log)
        {
            // This basically replaces the use of a handler and ensures the API does not
            // become reliant on DataServices.
            const int validationManagementIdNotRunning = 1016;

            const int clientIdInvalid = 1002;



            // This is checked first, so a log holding both ids asks to launch the management
            // centre rather than reconnect.
            if (log.Any(l => l.Id == validationManagementIdNotRunning))
                return HandleResponseEnum.LaunchManagementCentre;
            
            if (log.Any(l => l.Id == clientIdInvalid))
                return HandleResponseEnum.Reconnect;

            // An empty log, or one holding neither id, ends here.
            return HandleResponseEnum.Failure;
        }
    }
}
