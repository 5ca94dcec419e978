/*
 * Sets up the base upload message helper with the texts shown after a documents upload, taken
 * mostly from resources, and with an action that opens the payslips employer portal. The action
 * does nothing when the RedirectUriPrefix resource is empty. When the view closes, the handler
 * runs the base handling and then unsubscribes itself from an UploadReportGenericMessage.
 */
using ED.UI.Views.Messages;
using ExportDocuments.AppServices.Interfaces;
using System;
using UK.Payroll.Common.Theme;
using VML = Druid.MVVM.WPF.ViewModel.ViewModelLocator;

namespace ED.UI.Helpers
{
    /// <summary>
    /// Provides Upload Documents Message
    /// </summary>
    public class UploadDocumentsMessageHelper : BaseUploadMessageHelper
    {
        /// <summary>
        /// Intialise generic message control using appservice supplied.
        /// </summary>
        /// <param name="service"></param>
        public UploadDocumentsMessageHelper(IExportDocumentsAppService service)
            : base(service)
        {
            Title = ResourceHelper.GetString("UploadDocuments.UploadMessageTitle");
            Message = ResourceHelper.GetString("UploadDocuments.UploadSuccessfulMessage");
            MessageBody = ResourceHelper.GetString("UploadDocuments.UploadSuccessfulMessageBody");
            // The button label is literal text, unlike the resource-based texts around it.
            ActionButtonName = "Login and Publish documents";

            // RedirectUriPrefix is read each time the button runs, not when the helper is built.
            ActionButtonCommand = new Action(() =>
            {
                if (!string.IsNullOrEmpty(ResourceHelper.GetString("RedirectUriPrefix")))
                {
                    service.PayslipsServiceOperations.LaunchEmployerPortal();
                }
            });

            DebugInformation = ResourceHelper.GetString("UploadDocuments.UploadFailedUnauthorised");

            GenericTitle = ResourceHelper.GetString("UploadDocuments.UploadMessageTitle");
            // The Generic texts describe an unknown upload failure, and the two lines after the
            // title are literals.
            GenericMessage = "We've been unable to upload your documents";
            GenericMessageBody = "An unknown error occurred whilst uploading your documents.";
        }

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
