/*
 * Sets up the base upload message helper for payslips. The optional publish status and publish
 * date choose the success texts. The CakeHR licence flag chooses the portal action and the failure
 * texts. Each branch in the constructor assigns a full set of success texts, and for a status
 * other than PublishLater or PublishNow this constructor assigns none of them. When the view
 * closes, the handler runs the base handling and then unsubscribes itself from an
 * UploadReportGenericMessage.
 */
using ED.UI.ViewModels.Welcome;
using ED.UI.Views.Messages;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.Enums;
using System;
using System.Windows;
using UK.Payroll.Common.Theme;

namespace ED.UI.Helpers
{
    /// <summary>
    /// Provides Upload Payslips Message
    /// </summary>
    public class UploadPayslipsMessageHelper : BaseUploadMessageHelper
    {
        /// <summary>
        /// Initialise generic message control using appservice supplied.
        /// </summary>
        /// <param name="service"></param>
        public UploadPayslipsMessageHelper(IExportDocumentsAppService service, ExportDocumentPublishStatus? publishStatus = null, DateTime? publishDate = null)
            : base(service)
        {
            // The status and date pick one of four branches. (null, any date) uses the default
            // texts. (PublishLater, null) uses the default texts plus an OkDetails help link.
            // (PublishLater, date) uses the publish-later texts. (PublishNow, any date) uses the
            // publish-now texts.
            if (!publishStatus.HasValue)
            {
                SetToDefaultSuccessMessage();
            }
            else if (publishStatus == ExportDocumentPublishStatus.PublishLater && !publishDate.HasValue)
            {
                SetToDefaultSuccessMessage();
                // SetToDefaultSuccessMessage leaves HelpLinkId alone, so this branch sets it
                // afterwards.
                HelpLinkId = ResourceHelper.GetString("Help.OnlinePayslips.OkDetails");
            }
            else if (publishStatus == ExportDocumentPublishStatus.PublishLater && publishDate.HasValue)
            {
                SetPublishLaterSuccessMessage();
            }
            else if (publishStatus == ExportDocumentPublishStatus.PublishNow)
            {
                SetPublishNowSuccessMessage();
            }


            // RedirectUriPrefix and the licence flag are read when the button runs. An empty
            // prefix makes the button do nothing.
            ActionButtonCommand = new Action(() =>
            {
                if (!string.IsNullOrEmpty(ResourceHelper.GetString("RedirectUriPrefix")))
                {
                    if (Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed)
                        service.CakeServiceOperations.LaunchEmployerPortal();
                    else
                        service.PayslipsServiceOperations.LaunchEmployerPortal();
                }
            });

            // The failure texts below follow the licence flag only, whatever publish status was
            // passed in.
            DebugInformation = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                ResourceHelper.GetString("PublishFailedUnauthorised") :
                ResourceHelper.GetString("UploadFailedUnauthorised");

            GenericTitle = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                ResourceHelper.GetString("PublishMessageTitle") :
                ResourceHelper.GetString("UploadMessageTitle");
            GenericMessage = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                "We've been unable to publish your payslips" :
                "We've been unable to upload your payslips";
            GenericMessageBody = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                "An unknown error occurred whilst publishing your payslips." :
                "An unknown error occurred whilst uploading your payslips.";
        }

        /// <summary>
        /// Override close event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public override void MessageViewClosed(object sender, EventArgs args)
        {
            base.MessageViewClosed(sender, args);

            if (sender is UploadReportGenericMessage message)
                message.Closed -= MessageViewClosed;
        }

        /// <summary>
        /// Sets the title, message, body and button label from the licence flag but leaves
        /// HelpLinkId unchanged. When licensed, the body is empty.
        /// </summary>
        private void SetToDefaultSuccessMessage()
        {
            Title = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                ResourceHelper.GetString("PublishMessageTitle") :
                ResourceHelper.GetString("UploadMessageTitle");
            Message = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                ResourceHelper.GetString("PublishedSuccessfulMessage") :
                ResourceHelper.GetString("UploadSuccessfulMessage");
            MessageBody = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                string.Empty :
                ResourceHelper.GetString("UploadSuccessfulMessageBody");
            ActionButtonName = Common.UI.Helpers.ProductIdentifier.Instance.CakeHRLicensed ?
                "Access Online Services" :
                "Login and Publish payslips";
        }

        /// <summary>
        /// Does not check the licence flag. It shares its help link and button label keys with
        /// SetPublishNowSuccessMessage and differs only in the title, message and body keys.
        /// </summary>
        private void SetPublishLaterSuccessMessage()
        {
            Title = ResourceHelper.GetString("UploadSuccessfulPublishLaterMessageTitle");
            Message = ResourceHelper.GetString("UploadSuccessfulPublishLaterMessage");
            MessageBody = ResourceHelper.GetString("UploadSuccessfulPublishLaterBody");
            HelpLinkId = ResourceHelper.GetString("UploadSuccessfulRedirectID");
            ActionButtonName = ResourceHelper.GetString("UploadSuccessfulActionButtonName");
        }

        /// <summary>
        /// Differs from the publish-later texts only in the title, message and body keys.
        /// </summary>
        private void SetPublishNowSuccessMessage()
        {
            Title = ResourceHelper.GetString("UploadSuccessfulPublishNowMessageTitle");
            Message = ResourceHelper.GetString("UploadSuccessfulPublishNowMessage");
            MessageBody = ResourceHelper.GetString("UploadSuccessfulPublishNowBody");
            HelpLinkId = ResourceHelper.GetString("UploadSuccessfulRedirectID");
            ActionButtonName = ResourceHelper.GetString("UploadSuccessfulActionButtonName");
        }
    }
}
