using System;
using System.Collections.Generic;
using System.Linq;
using Druid.MVVM.WPF.Extensions;
using Druid.MVVM.WPF.View;
using ED.UI.Views.Messages;
using ExportDocuments.AppServices.Interfaces;
using SDK.API.Interfaces;

namespace ED.UI.Helpers
{
    /// <summary>
    /// Shows the outcome of an upload or registration over the screen that asked for it: the
    /// success texts when the service's log succeeded, otherwise the failure texts with the
    /// service's messages. The derived helpers set the texts for what they upload.
    /// </summary>
    public abstract class BaseUploadMessageHelper
    {
        /// <summary>
        /// The derived helpers open the service's portals from the message's action button.
        /// </summary>
        protected BaseUploadMessageHelper(IExportDocumentsAppService service)
        {
        }

        /// <summary>
        /// Raised when the shown message is closed; the sender is this helper.
        /// </summary>
        public event MessageClosedEventHandler MessageClosed;

        /// <summary>
        /// The service's log last shown; null until a message is shown or when none was given.
        /// </summary>
        public IValidationCollection Log { get; private set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public string MessageBody { get; set; }

        public string ActionButtonName { get; set; }

        public Action ActionButtonCommand { get; set; }

        public string HelpLinkId { get; set; }

        /// <summary>
        /// The text shown when the service refused the request as not authorised.
        /// </summary>
        public string DebugInformation { get; set; }

        public string GenericTitle { get; set; }

        public string GenericMessage { get; set; }

        public string GenericMessageBody { get; set; }

        /// <summary>
        /// Shows the message over the view's window. A log that succeeded shows the success texts
        /// (with any warnings listed) unless <paramref name="isErrorMessage"/> is set; otherwise the
        /// failure texts are shown with the service's messages.
        /// </summary>
        public void ShowMessage(IView view, IValidationCollection log, bool isErrorMessage = false)
        {
            Log = log;
            var results = log != null ? log.ToList() : new List<IValidationResult>();
            var message = new UploadReportGenericMessage { HelpLinkId = HelpLinkId };

            if (!isErrorMessage && (log == null || log.Succeeded))
            {
                message.MessageType = results.Any(r => r.ResultType == ValidationResultType.Warning) ? UploadMessageTypeEnum.Warning : UploadMessageTypeEnum.Successful;
                message.Title = Title;
                message.Message = Message;
                message.MessageBody = MessageBody;
                message.ActionButtonName = ActionButtonName;
                message.ActionButtonCommand = ActionButtonCommand;
            }
            else
            {
                message.MessageType = UploadMessageTypeEnum.Error;
                message.Title = GenericTitle;
                message.Message = GenericMessage;
                message.MessageBody = results.Any(r => r.ResultType == ValidationResultType.Authorisation) ? DebugInformation : GenericMessageBody;
            }
            message.Details = results.Select(r => r.Description).Where(d => !string.IsNullOrEmpty(d)).ToList();

            message.Closed += MessageViewClosed;
            var owner = view?.GetParentView();
            if (owner != null)
            {
                owner.ShowEmbeddedView(message);
            }
            else
            {
                message.Show(null, true);
            }
        }

        /// <summary>
        /// Handles the shown message closing by raising <see cref="MessageClosed"/>.
        /// </summary>
        public virtual void MessageViewClosed(object sender, EventArgs args)
        {
            MessageClosed?.Invoke(this, args);
        }
    }
}
