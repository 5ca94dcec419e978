/*
 * Builds and shows the upload error and warning dialogs through the dialog service. The two
 * Generate methods turn raw server error text into readable warning lines. CombineMessages merges
 * message lists before they reach the error dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.ViewModels;

namespace QuaviTia.Payroll.UI.Employees.HR.SharedServices
{
    public class UploadErrorService
    {
        private readonly SageDialogService _dialogService;

        public UploadErrorService(SageDialogService dialogService)
        {
            _dialogService = dialogService;
        }

        /// <summary>
        /// Blank entries are dropped and the rest are trimmed and deduplicated, so [" a ", "a", ""]
        /// becomes ["a"] and returns a. No usable message gives the generic support text. Two or
        /// more give a header line followed by "- " bullets, with the final newline trimmed.
        /// </summary>
        private string CombineMessages(IEnumerable<string> messages)
        {
            var normalized = messages?
                .Where(m => !string.IsNullOrWhiteSpace(m))
                .Select(m => m.Trim())
                .Distinct()
                .ToList() ?? new List<string>();

            if (normalized.Count == 0)
            {
                return
                    "An unhandled error occurred, please contact customer support for further assistance or try again later.";
            }

            if (normalized.Count == 1)
            {
                return normalized.FirstOrDefault();
            }

            // Multiple errors → bullet list
            var sb = new StringBuilder();
            sb.AppendLine("Multiple errors were encountered:");
            foreach (var msg in normalized)
            {
                sb.Append("- ");
                sb.AppendLine(msg);
            }

            return sb.ToString().TrimEnd();
        }

        public virtual void GenerateEmployeeUploadWarningMessage(string errorMessage, string uploadDocumentType, out string warningMessage)
        {
            // Without RegexOptions.Singleline the dot stops at a newline, so each line containing
            // error: is its own match. A trailing carriage return can remain in a match, which the
            // Replace below removes.
            var regex1 = new Regex("error:.*");
            warningMessage = string.Empty;

            foreach (Match match in regex1.Matches(errorMessage))
            {
                // Every period is removed, not only a trailing one, along with any "]}} sequence.
                var message = match.Value.Replace("error: ", string.Empty).Replace(".", string.Empty)
                    .Replace("\"]}}", string.Empty).Replace("\r", string.Empty);

                // A match that leaves an empty string, e.g. "error: ." becoming "", is skipped
                // because message[0] would fail.
                if (message.Length == 0) continue;
                // Worked example: error: companyName. becomes companyName, then
                // •CompanyCompanyName. The regex below then inserts a space before each capital or
                // digit, giving  • Company Company Name.
                message = $" •Company{char.ToUpper(message[0])}{message.Substring(1)}\n";
                warningMessage += Regex.Replace(message, "[0-9A-Z]", " $0");
            }

            // Lines are joined with newlines and the last one is trimmed; if nothing matched, the
            // original error text is used unchanged.
            warningMessage = warningMessage.TrimEnd('\n');
            if (string.IsNullOrEmpty(warningMessage)) warningMessage = errorMessage;
        }

        /// <summary>
        /// Same parsing as the employee variant, plus a base message read from resources under
        /// HR.Upload, then the document type, then .Successful.CompanyDetailsFailed.
        /// </summary>
        public virtual void GenerateCompanyUploadWarningMessage(string errorMessage, string uploadDocumentType, out string baseMessage, out string warningMessage)
        {
            var regex1 = new Regex("error:.*");
            warningMessage = string.Empty;

            foreach (Match match in regex1.Matches(errorMessage))
            {
                var message = match.Value.Replace("error: ", string.Empty).Replace(".", string.Empty)
                    .Replace("\"]}}", string.Empty).Replace("\r", string.Empty);

                if (message.Length == 0) continue;
                message = $" •Company{char.ToUpper(message[0])}{message.Substring(1)}\n";
                warningMessage += Regex.Replace(message, "[0-9A-Z]", " $0");
            }

            warningMessage = warningMessage.TrimEnd('\n');
            if (string.IsNullOrEmpty(warningMessage)) warningMessage = errorMessage;

            baseMessage = ResourceHelper.GetString("HR.Upload" + uploadDocumentType + ".Successful.CompanyDetailsFailed");
        }

        /// <summary>
        /// Merges the messages with CombineMessages, so a null or blank list still shows the
        /// generic text.
        /// </summary>
        public virtual void ShowErrorOnUploadView(Window owner, IEnumerable<string> messages, string uploadDocumentType, string sageHrPortalUrl)
        {
            ShowErrorOnUploadView(owner, CombineMessages(messages), uploadDocumentType, sageHrPortalUrl);
        }

        /// <summary>
        /// Error view with no completion callback; the view gets the message, document type and
        /// portal URL as named parameters.
        /// </summary>
        public virtual void ShowErrorOnUploadView(Window owner, string message, string uploadDocumentType, string sageHrPortalUrl)
        {
            var dialogParameters = new DialogParameters
            {
                {
                    "Parameters", new Params
                    {
                        Type = DialogType.ConfirmCancel,
                        Size = DialogSize.Large
                    }
                },
                { "SageHRPortalUrl", sageHrPortalUrl },
                { "Message", message },
                {
                    "UploadDocumentType",
                    uploadDocumentType
                }
            };
            _dialogService.ShowDialog("ErrorOnUploadView", dialogParameters, null, owner);
        }

        /// <summary>
        /// onComplete runs when the warning view closes, whatever its result, so callers continue
        /// the same way as after a success.
        /// </summary>
        public virtual void ShowWarningOnUploadView(Window owner, string mainText, string message, string uploadDocumentType,
            string sageHrPortalUrl, Action onComplete = null)
        {
            var dialogParameters = new DialogParameters
            {
                {
                    "Parameters", new Params
                    {
                        Type = DialogType.ConfirmationEvent,
                        Size = DialogSize.Large
                    }
                },
                { "SageHRPortalUrl", sageHrPortalUrl },
                { "MainText", mainText },
                { "Message", message },
                {
                    "UploadDocumentType",
                    uploadDocumentType
                }
            };

            _dialogService.ShowDialog("WarningOnUploadView", dialogParameters, result => { onComplete?.Invoke(); },
                owner);
        }

        /// <summary>
        /// Same small error dialog as the private one in PayslipPublishService, with OK as the
        /// confirm text and no callback.
        /// </summary>
        public virtual void ShowErrorDialog(Window owner, string mainText, string subText)
        {
            var dialogParameters = new DialogParameters
            {
                {
                    "Parameters", new Params
                    {
                        Type = DialogType.ConfirmCancel,
                        MainText = mainText,
                        SubText = subText,
                        Size = DialogSize.Small,
                        Title = "Error",
                        ConfirmButtonText = "OK",
                    }
                }
            };
            _dialogService.ShowDialog("DialogView", dialogParameters, null, owner);
        }
    }
}
