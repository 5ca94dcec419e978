/*
 * Sets up the base upload message helper for P60s, choosing each text and the portal action by the
 * product's CakeHR licence flag. When the flag is set, the texts speak of publishing and the
 * action opens the Cake employer portal. Otherwise the texts speak of uploading and the action
 * opens the payslips portal. The flag is read again for each property and again when the action
 * runs, so its value is never captured once.
 */
using ED.UI.Views.Messages;
using ExportDocuments.AppServices.Interfaces;
using System;
using UK.Payroll.Common.Theme;

namespace ED.UI.Helpers
{
    /// <summary>
    /// Provides Upload P60s Message
    /// </summary>
    public class UploadP60sMessageHelper : BaseUploadMessageHelper
    {
        /// <summary>
        /// Initialise generic message control using appservice supplied.
        /// </summary>
        /// <param name="service"></param>
        public UploadP60sMessageHelper(IExportDocumentsAppService service)
            : base(service)
        {
            Title = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                ResourceHelper.GetString("UploadP60.PublishMessageTitle") :
                ResourceHelper.GetString("UploadP60.UploadMessageTitle");
            Message = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                ResourceHelper.GetString("UploadP60.PublishSuccessfulMessage") :
                ResourceHelper.GetString("UploadP60.UploadSuccessfulMessage");
            // When licensed, the body is the empty string instead of a resource text.
            MessageBody = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ? string.Empty : ResourceHelper.GetString("UploadP60.UploadSuccessfulMessageBody");
            // The button labels are literals, not resource keys.
            ActionButtonName = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ? "Access Online Services" : "Login and Publish P60s";

            ActionButtonCommand = new Action(() =>
            {
                // An empty RedirectUriPrefix resource makes the button do nothing, whichever
                // licence applies.
                if (!string.IsNullOrEmpty(ResourceHelper.GetString("RedirectUriPrefix")))
                {
                    if (Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed)
                        service.CakeServiceOperations.LaunchEmployerPortal();
                    else
                        service.PayslipsServiceOperations.LaunchEmployerPortal();
                }
            });

            // The unauthorised-failure text follows the same publish or upload choice as the
            // title.
            DebugInformation = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                ResourceHelper.GetString("UploadP60.PublishFailedUnauthorised") :
                ResourceHelper.GetString("UploadP60.UploadFailedUnauthorised");

            GenericTitle = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                ResourceHelper.GetString("UploadP60.PublishMessageTitle") :
                ResourceHelper.GetString("UploadP60.UploadMessageTitle");
            // Both generic failure messages are literal text.
            GenericMessage = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                "We've been unable to publish your P60s" :
                "We've been unable to upload your P60s";
            GenericMessageBody = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                "An unknown error occurred whilst publishing your P60s." :
                "An unknown error occurred whilst uploading your P60s.";
        }

        /// <summary>
        /// Override close event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public override void MessageViewClosed(object sender, EventArgs args)
        {
            base.MessageViewClosed(sender, args);

            // Removing the handler keeps it from running on any later Closed event and drops the
            // view's reference to this helper.
            if (sender is UploadReportGenericMessage message)
                message.Closed -= MessageViewClosed;
        }

    }
}
