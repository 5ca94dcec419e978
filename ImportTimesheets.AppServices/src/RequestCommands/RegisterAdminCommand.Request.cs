using Common.Services;

namespace ImportTimesheets.AppServices.RequestCommands
{
    /// <summary>
    /// Sends no request of its own, since CallRequest returns null; the registration is made in
    /// the browser the caller opens with the token id.
    /// </summary>
    internal partial class RegisterAdminCommand
    {
        protected override void ConstructRequest()
        {
        }

        protected override Response CallRequest()
        {
            return null;
        }

        protected void OKAcceptedAction(Response response, int attempt)
        {
        }
    }
}
