/*
 * Produces each update window's page as one HTML string: every public Build method starts with
 * BeginPage, appends paragraphs, ticket tables or elements with fixed ids, and ends with EndPage,
 * which returns the builder's text. All of them share one StringBuilder field, so an instance
 * builds one page at a time and each call discards the previous page's text. Ticket lists come
 * from the facade's tickets filtered by state, the texts come from the embedded resources, and
 * every text placed in the markup goes through Encode. CalculateTimeString and CalculateImageName
 * turn download progress into the words and the image file the transfer page shows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;
using CalbeTro.Platform.Installation.SoftwareUpdates.Model.Properties;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// Builds the HTML pages the update windows show. The page's title names the page; the
    /// elements the windows read or update have fixed ids: one checkbox per ticket (the ticket's
    /// ID), "resetsettings", "downloadtext", "downloadimage", "downloadpercentage",
    /// "downloadtimeremaining" and "errordetails". Links "sut:{ID}" open a ticket's details.
    /// </summary>
    public class PageBuilder
    {
        /// <summary>
        /// Filled by CalculateImageName with a tenth from 0 to 10; the file is taken from the
        /// resources folder.
        /// </summary>
        private const string PROGRESS_IMAGE_FORMAT = "progress{0}.png";
        private const string ERROR_IMAGE = "error32.png";

        /// <summary>
        /// Reused by every page; BeginPage empties it, so its content is valid only until the next
        /// Build call.
        /// </summary>
        private StringBuilder _oBuilder = new StringBuilder();

        /// <summary>
        /// The browser the pages are shown in.
        /// </summary>
        public System.Windows.Forms.WebBrowser WebBrowser { get; set; }

        /// <summary>
        /// A new settings helper is created on every read; nothing is cached here.
        /// </summary>
        private string ResourcesPath
        {
            get { return new SoftwareUpdateServiceSettingsHelper().GetResourcesPath(); }
        }

        #region Page parts
        private static string Encode(string strText)
        {
            // Null becomes an empty string, so callers can pass missing ticket fields. The break
            // tags are added after encoding so they are not escaped; \r\n is replaced before \n,
            // so "a\r\nb" gives "a<br/>b" with one break rather than a break plus a stray carriage
            // return.
            return WebUtility.HtmlEncode(strText ?? string.Empty).Replace("\r\n", "<br/>").Replace("\n", "<br/>");
        }

        private void BeginPage(string strTitle, string strHeading)
        {
            // Setting the length to zero clears the previous page while keeping the buffer's
            // capacity.
            _oBuilder.Length = 0;
            _oBuilder.Append("<html><head><title>").Append(Encode(strTitle)).Append("</title>");
            _oBuilder.Append("<style>body{font-family:Tahoma;font-size:8pt;margin:12px}h1{font-size:12pt}.error{color:#c00000}td{font-size:8pt;padding:2px 6px}</style>");
            _oBuilder.Append("</head><body>");
            _oBuilder.Append("<h1>").Append(Encode(strHeading)).Append("</h1>");
        }

        private void Paragraph(string strText)
        {
            _oBuilder.Append("<p>").Append(Encode(strText)).Append("</p>");
        }

        private void ErrorParagraph(string strText)
        {
            _oBuilder.Append("<p class=\"error\">").Append(Encode(strText)).Append("</p>");
        }

        private string EndPage()
        {
            // The builder keeps this text until the next BeginPage.
            _oBuilder.Append("</body></html>");
            return _oBuilder.ToString();
        }

        private string FormatSize(long lBytes)
        {
            // Divides by 1024.0 so the kilobytes keep their fraction: 1536 bytes passes 1.5 to the
            // SizeKBytes format.
            return string.Format(Resources.SizeKBytes, lBytes / 1024.0);
        }

        /// <summary>
        /// One row per ticket: a ticked checkbox (id = ticket ID), the name linking to its details
        /// and its size.
        /// </summary>
        private void TicketList(IEnumerable<ISoftwareUpdateTicket> oTickets, bool bCheckboxes)
        {
            // Rows follow the order the tickets are enumerated in; an empty list gives an empty
            // table.
            _oBuilder.Append("<table>");
            foreach (ISoftwareUpdateTicket oTicket in oTickets)
            {
                _oBuilder.Append("<tr>");
                if (bCheckboxes)
                {
                    // Every box starts ticked, so a ticket stays selected until the user clears
                    // its box.
                    _oBuilder.AppendFormat("<td><input type=\"checkbox\" id=\"{0}\" checked=\"checked\"/></td>", oTicket.ID);
                }
                _oBuilder.AppendFormat("<td><a href=\"sut:{0}\">{1}</a></td>", oTicket.ID, Encode(oTicket.FriendlyName));
                _oBuilder.AppendFormat("<td>{0}</td>", Encode(FormatSize(oTicket.Filesize)));
                _oBuilder.Append("</tr>");
            }
            _oBuilder.Append("</table>");
        }

        /// <summary>
        /// Keeps the tickets whose state equals the one asked for, in the order the facade's
        /// dictionary gives its values.
        /// </summary>
        private static List<ISoftwareUpdateTicket> GetTickets(ISoftwareUpdateFacade oFacade, SoftwareUpdateTicketState eState)
        {
            List<ISoftwareUpdateTicket> oResult = new List<ISoftwareUpdateTicket>();
            foreach (ISoftwareUpdateTicket oTicket in oFacade.SoftwareUpdateTickets.Values)
            {
                if (oTicket.State == eState)
                {
                    oResult.Add(oTicket);
                }
            }
            return oResult;
        }

        private void ErrorDetails(uint uiErrorCode, string strDescription)
        {
            // The details block is written hidden, so it is in the page under the id errordetails
            // but not visible until something reveals it.
            _oBuilder.Append("<div id=\"errordetails\" style=\"visibility:hidden\"><table>");
            _oBuilder.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>", Encode(Resources.DetailedErrorCode), uiErrorCode);
            _oBuilder.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>", Encode(Resources.DetailedErrorDescription), Encode(strDescription));
            _oBuilder.Append("</table></div>");
        }
        #endregion

        #region Calculations
        /// <summary>
        /// A time left in words, from seconds; an unknown time (infinite or not a number) reads as
        /// more than a day.
        /// </summary>
        public string CalculateTimeString(double dfSeconds)
        {
            // The upper bound keeps TimeSpan.FromSeconds from throwing on values it cannot hold;
            // NaN or infinity would make it throw too.
            if (double.IsNaN(dfSeconds) || double.IsInfinity(dfSeconds) || dfSeconds > TimeSpan.MaxValue.TotalSeconds)
            {
                return Resources.TimeLonger;
            }
            // Rounds to whole seconds and clamps at zero: 59.6 becomes 60 and gives TimeOneMinute,
            // while -5 becomes 0 and gives TimeSeconds with 0.
            TimeSpan oTime = TimeSpan.FromSeconds(Math.Max(0, Math.Round(dfSeconds)));
            // Only the day formats get the minutes as a two-digit string; the hour formats get the
            // plain number.
            string strMinutes = oTime.Minutes.ToString("00", CultureInfo.CurrentCulture);

            // Each branch shows at most the two or three largest units and drops the rest, with
            // arguments running from the smallest unit up: 90061 seconds (1 day, 1 hour, 1 minute,
            // 1 second) passes "01" and 1 to TimeOneDay, and 3725 seconds passes 2 to
            // TimeOneHourAndMinutes.
            if (oTime.TotalDays >= 2)
            {
                return string.Format(Resources.TimeDays, strMinutes, oTime.Hours, oTime.Days);
            }
            if (oTime.TotalDays >= 1)
            {
                return string.Format(Resources.TimeOneDay, strMinutes, oTime.Hours);
            }
            if (oTime.TotalHours >= 2)
            {
                return string.Format(Resources.TimeHours, oTime.Minutes, oTime.Hours);
            }
            if (oTime.TotalHours >= 1)
            {
                return oTime.Minutes == 0 ? Resources.TimeOneHour : string.Format(Resources.TimeOneHourAndMinutes, oTime.Minutes);
            }
            // From 10 minutes up to an hour the seconds are dropped: 754 seconds passes 12 to
            // TimeMinutes.
            if (oTime.TotalMinutes >= 10)
            {
                return string.Format(Resources.TimeMinutes, oTime.Minutes);
            }
            if (oTime.TotalMinutes >= 2)
            {
                return string.Format(Resources.TimeMinutesAndSeconds, oTime.Seconds, oTime.Minutes);
            }
            if (oTime.TotalMinutes >= 1)
            {
                return oTime.Seconds == 0 ? Resources.TimeOneMinute : string.Format(Resources.TimeOneMinuteAndSeconds, oTime.Seconds);
            }
            // Below a minute only the seconds are shown, 0 included.
            return string.Format(Resources.TimeSeconds, oTime.Seconds);
        }

        /// <summary>
        /// The progress image for a percentage, one per tenth: 0-9% gives progress0.png, 100% gives
        /// progress10.png.
        /// </summary>
        public string CalculateImageName(int iPercentageComplete)
        {
            // Clamps to 0-100 before the integer division, so 57 gives progress5.png, -3 gives
            // progress0.png and 150 gives progress10.png.
            int iTenth = Math.Max(0, Math.Min(100, iPercentageComplete)) / 10;
            return string.Format(PROGRESS_IMAGE_FORMAT, iTenth);
        }
        #endregion

        #region Pages
        public string BuildCheckingForUpdatesPage()
        {
            BeginPage("CheckingForUpdates", Resources.SoftwareUpdates);
            Paragraph(Resources.CheckingForNewUpdates);
            return EndPage();
        }

        public string BuildFoundNoUpdatesPage(ISoftwareUpdateFacade oFacade)
        {
            BeginPage("FoundNoUpdates", Resources.SoftwareUpdates);
            Paragraph(Resources.NoNewUpdates);
            // Offered when automatic checking is off: ticking it turns it back on.
            if (!oFacade.Settings.AutoCheck)
            {
                _oBuilder.AppendFormat("<p><input type=\"checkbox\" id=\"resetsettings\"/>{0}</p>", Encode(Resources.AutomaticallyCheckForUpdates));
            }
            return EndPage();
        }

        public string BuildFoundUpdatesToTransfer(ISoftwareUpdateFacade oFacade, bool bShowError)
        {
            // Only tickets awaiting download are listed, and their count fills the first
            // paragraph's format.
            List<ISoftwareUpdateTicket> oTickets = GetTickets(oFacade, SoftwareUpdateTicketState.AwaitingDownload);
            BeginPage("FoundUpdatesToTransfer", Resources.SoftwareUpdates);
            Paragraph(string.Format(Resources.UpdatesAvailableDownload, oTickets.Count));
            TicketList(oTickets, true);
            // bShowError adds the select-updates message below the list.
            if (bShowError)
            {
                ErrorParagraph(Resources.SelectUpdates);
            }
            return EndPage();
        }

        public string BuildTransferringUpdatesPage(ISoftwareUpdateFacade oFacade, ISoftwareUpdateTransferDetails oDetails, int iTransferIndex, int iTransferTotal)
        {
            // Without details the page shows 0%, the starting text and an empty time line; the ids
            // let the window update these elements in place.
            int iPercentage = oDetails == null ? 0 : oDetails.PercentageComplete;
            string strText = oDetails == null ? Resources.StartingDownload : Resources.DownloadingSoftwareUpdate + " " + oDetails.FriendlyName;
            // The time line formats the transfer index and total, then the TimeTotal seconds of
            // the details as words.
            string strTime = oDetails == null ? string.Empty : string.Format(Resources.UpdateDownloadProgressFormat, iTransferIndex, iTransferTotal, CalculateTimeString(oDetails.TimeTotal));

            BeginPage("TransferringUpdates", Resources.DownloadingUpdates);
            _oBuilder.AppendFormat("<p id=\"downloadtext\">{0}</p>", Encode(strText));
            // The image path is encoded because it goes inside the src attribute.
            _oBuilder.AppendFormat("<p><img id=\"downloadimage\" src=\"{0}\"/></p>", Encode(Path.Combine(ResourcesPath, CalculateImageName(iPercentage))));
            _oBuilder.AppendFormat("<p id=\"downloadpercentage\">{0}%</p>", iPercentage);
            _oBuilder.AppendFormat("<p id=\"downloadtimeremaining\">{0}</p>", Encode(strTime));
            return EndPage();
        }

        public string BuildTransferCancelledPage(ISoftwareUpdateFacade oFacade)
        {
            BeginPage("TransferCancelled", Resources.DownloadCancelled);
            Paragraph(Resources.CancellingDownload);
            return EndPage();
        }

        public string BuildAutomatedTransferCancelledPage(ISoftwareUpdateFacade oFacade)
        {
            BeginPage("AutomatedTransferCancelled", Resources.DownloadCancelled);
            Paragraph(Resources.CancelConfirmed);
            return EndPage();
        }

        /// <summary>
        /// A ticket that failed: a failed download asks to check the connection, a failed
        /// validation to contact Customer Services; the details hold the facade's log.
        /// </summary>
        public string BuildErrorPage(ISoftwareUpdateFacade oFacade, ISoftwareUpdateTicket oTicket)
        {
            // A null ticket gives the unknown-error heading, no ticket paragraphs and the UNKNOWN
            // code; an Invalid ticket counts as a failed validation and any other state as a
            // failed download.
            BeginPage("Error", oTicket == null ? Resources.UnknownError : Resources.DownloadFailed);
            _oBuilder.AppendFormat("<p><img src=\"{0}\"/></p>", Encode(Path.Combine(ResourcesPath, ERROR_IMAGE)));
            uint uiErrorCode = SoftwareUpdateErrorCodes.UNKNOWN;
            if (oTicket != null)
            {
                Paragraph(oTicket.FriendlyName);
                if (oTicket.State == SoftwareUpdateTicketState.Invalid)
                {
                    uiErrorCode = SoftwareUpdateErrorCodes.VALIDATION_FAILED;
                    Paragraph(Resources.ContactCustomerServices);
                }
                else
                {
                    uiErrorCode = SoftwareUpdateErrorCodes.DOWNLOAD_FAILED;
                    Paragraph(Resources.CheckConnection);
                }
            }
            // The hidden details carry the chosen code and the facade's log message.
            ErrorDetails(uiErrorCode, oFacade.GetSDKLogMsg());
            return EndPage();
        }

        public string BuildServiceErrorPage(SoftwareUpdateError oError)
        {
            // A null error gives the UNKNOWN code and an empty description.
            uint uiErrorCode = oError == null ? (uint)SoftwareUpdateErrorCodes.UNKNOWN : oError.ErrorCode;
            string strDescription = oError == null ? string.Empty : oError.ErrorDescription;
            // The code picks the heading and the advice paragraph; codes not listed get the
            // generic error heading and the contact text.
            switch (uiErrorCode)
            {
                case SoftwareUpdateErrorCodes.CONNECTION_ERROR:
                    BeginPage("ServiceError", Resources.CannotContactService);
                    Paragraph(Resources.CheckConnection);
                    break;
                case SoftwareUpdateErrorCodes.UPDATE_NOT_FOUND:
                    BeginPage("ServiceError", Resources.UpdateNotFound);
                    Paragraph(Resources.ContactCustomerServices);
                    break;
                case SoftwareUpdateErrorCodes.DOWNLOAD_FAILED:
                    BeginPage("ServiceError", Resources.DownloadFailed);
                    Paragraph(Resources.CheckConnection);
                    break;
                // A full disk gets no advice paragraph.
                case SoftwareUpdateErrorCodes.DISK_FULL:
                    BeginPage("ServiceError", Resources.DiskFull);
                    break;
                default:
                    BeginPage("ServiceError", Resources.ErrorOccurred);
                    Paragraph(Resources.ContactCustomerServices);
                    break;
            }
            // The code is shown in the visible page as well as in the hidden details.
            _oBuilder.AppendFormat("<p>{0}: {1}</p>", Encode(Resources.ErrorCode), uiErrorCode);
            ErrorDetails(uiErrorCode, strDescription);
            return EndPage();
        }

        public string BuildValidatingUpdatesPage()
        {
            BeginPage("ValidatingUpdates", Resources.SoftwareUpdates);
            Paragraph(Resources.ValidatingUpdates);
            return EndPage();
        }

        public string BuildFoundUpdatesToInstallPage(ISoftwareUpdateFacade oFacade, bool bShowError)
        {
            // Only validated tickets are offered for installation.
            List<ISoftwareUpdateTicket> oTickets = GetTickets(oFacade, SoftwareUpdateTicketState.Validated);
            BeginPage("FoundUpdatesToInstall", Resources.SoftwareUpdates);
            Paragraph(string.Format(Resources.UpdatesAvailableInstall, oTickets.Count));
            Paragraph(Resources.SelectUpdatesToInstall);
            TicketList(oTickets, true);
            if (bShowError)
            {
                ErrorParagraph(Resources.SelectUpdates);
            }
            return EndPage();
        }

        /// <summary>
        /// The same choice, offered once the desktop has closed.
        /// </summary>
        public string BuildFoundUpdatesToInstallAfterShutdownPage(ISoftwareUpdateFacade oFacade)
        {
            // Reuses the install page with the selection error turned off.
            return BuildFoundUpdatesToInstallPage(oFacade, false);
        }

        public string BuildInstallingUpdatesPage(ISoftwareUpdateTicket oTicket, int iCurrentInstall, int iInstallCount)
        {
            BeginPage("InstallingUpdates", Resources.InstallingUpdates);
            if (oTicket != null)
            {
                Paragraph(Resources.InstallingSoftwareUpdate + " " + oTicket.FriendlyName);
            }
            Paragraph(string.Format(Resources.UpdateInstallProgressFormat, iCurrentInstall, iInstallCount));
            return EndPage();
        }

        public string BuildInstallationCompletePage(ISoftwareUpdateFacade oFacade)
        {
            // Tickets in states other than Installed and Failed appear in neither list.
            List<ISoftwareUpdateTicket> oInstalled = GetTickets(oFacade, SoftwareUpdateTicketState.Installed);
            List<ISoftwareUpdateTicket> oFailed = GetTickets(oFacade, SoftwareUpdateTicketState.Failed);

            BeginPage("InstallationComplete", Resources.SoftwareUpdates);
            if (oInstalled.Count > 0)
            {
                Paragraph(Resources.UpdatesInstalled);
                // These lists have no checkboxes, as nothing is chosen on this page.
                TicketList(oInstalled, false);
            }
            else
            {
                Paragraph(Resources.NoUpdatesInstalled);
            }
            if (oFailed.Count > 0)
            {
                ErrorParagraph(string.Format(Resources.UpdatesNotInstalledFormat, oFailed.Count));
                TicketList(oFailed, false);
            }
            // The restart text depends on the facade, not on the tickets listed.
            if (oFacade.RestartRequired)
            {
                Paragraph(Resources.RestartRequired);
            }
            return EndPage();
        }

        public string BuildUpdateDetailsPage(ISoftwareUpdateTicket oTicket)
        {
            BeginPage("UpdateDetails", Resources.UpdateDetails);
            _oBuilder.Append("<table>");
            // Name and version share one cell, each encoded separately; the signature cell pairs
            // the signature type with its value.
            _oBuilder.AppendFormat("<tr><td>{0}</td><td>{1} {2}</td></tr>", Encode(Resources.Update), Encode(oTicket.FriendlyName), Encode(oTicket.VersionNumber));
            _oBuilder.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>", Encode(Resources.Description), Encode(oTicket.Description));
            _oBuilder.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>", Encode(Resources.FileSize), Encode(FormatSize(oTicket.Filesize)));
            _oBuilder.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>", Encode(Resources.URI), Encode(oTicket.URI));
            _oBuilder.AppendFormat("<tr><td>{0}</td><td>{1} {2}</td></tr>", Encode(Resources.Signature), Encode(oTicket.SoftwareUpdateSignatureType), Encode(oTicket.SoftwareUpdateSignature));
            _oBuilder.Append("</table>");
            return EndPage();
        }

        /// <summary>
        /// Tells the user that updates will be checked for, downloaded and installed automatically.
        /// </summary>
        public string BuildConfirmationPage()
        {
            BeginPage("Confirmation", Resources.AutomaticUpdates);
            Paragraph(Resources.CheckAndInstall);
            return EndPage();
        }
        #endregion
    }
}
