/*
 * Turns the XML reports from the core data provider and, when one is set, the application's
 * provider into three outputs: an HTML page of name/value rows, a zip in a fresh temporary folder
 * for e-mail, and one combined XML file. Each output calls GetReports anew, so it reflects the
 * providers at that moment. ActiveApplicationName is pushed to the core provider before every
 * read. Folders made by SendEmail are recorded and removed only by CleanUp, which then raises
 * CleanUpEvent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Xml;
using CalbeTro.Platform.Support.DataProvider;
using CalbeTro.Platform.Support.DataProvider.Interfaces;
using CalbeTro.Platform.Support.Model.Interfaces;

namespace CalbeTro.Platform.Support.Model
{
    /// <summary>
    /// Builds the support page from the XML reports of this computer (the core data provider) and
    /// of the active application (its own data provider), and sends or saves those reports. The
    /// page's buttons call the window's script object (saveFile, openUrl, showDirectory,
    /// composeEmail).
    /// </summary>
    public class SupportModel : ISupportModel
    {
        public const string SUPPORT_EMAIL_ADDRESS = "support@vendor.example";
        private const string REPORT_FILENAME = "SupportInformation.xml";
        private const string ZIP_FILENAME = "SupportInformation.zip";

        /// <summary>
        /// Created with the model, so every report starts from this computer's details; the
        /// application's provider is optional and set through its property.
        /// </summary>
        private readonly ICoreDataProvider _coreDataProvider = new CoreDataProvider();
        /// <summary>
        /// Folders created by SendEmail, one per call; CleanUp deletes them and empties the list.
        /// </summary>
        private readonly List<string> _temporaryFiles = new List<string>();

        public event EventHandler CleanUpEvent;

        public IDataProvider ApplicationDataProvider { get; set; }
        public string ActiveApplicationName { get; set; }
        public string HelpFilePath { get; set; }
        public string HelpFileId { get; set; }

        /// <summary>
        /// The reports, one XML document per provider: this computer's, then the application's
        /// when it gave one.
        /// </summary>
        private List<string> GetReports()
        {
            // Copied on every call, so a name set after construction still reaches this computer's
            // report.
            _coreDataProvider.ActiveApplicationName = ActiveApplicationName;
            List<string> reports = new List<string>();
            reports.Add(_coreDataProvider.GetXML());
            if (ApplicationDataProvider != null)
            {
                reports.Add(ApplicationDataProvider.GetXML());
            }
            return reports;
        }

        /// <summary>
        /// Only the title is encoded; body goes in as raw HTML, so callers must encode any text
        /// they put in it, as AppendElement does.
        /// </summary>
        private static string Page(string title, string body)
        {
            return "<html><head><title>" + WebUtility.HtmlEncode(title) + "</title>" +
                   "<style>body{font-family:Tahoma;font-size:8pt;margin:12px}h1{font-size:12pt}h2{font-size:10pt;margin-top:12px}" +
                   "td{font-size:8pt;padding:1px 6px;vertical-align:top}</style></head><body>" + body + "</body></html>";
        }

        /// <summary>
        /// One section per report element, its leaves as name/value rows.
        /// </summary>
        private static void AppendElement(StringBuilder html, XmlElement element, int depth)
        {
            // An element is a leaf when none of its children are elements; text, comment and
            // whitespace nodes don't count. For <os><name>X</name></os>, os becomes a heading and
            // name becomes a row with value X.
            bool hasChildElements = false;
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child is XmlElement)
                {
                    hasChildElements = true;
                    break;
                }
            }

            if (!hasChildElements)
            {
                html.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>", WebUtility.HtmlEncode(element.Name), WebUtility.HtmlEncode(element.InnerText));
                return;
            }

            // The heading spans both columns, and its element children follow as rows or further
            // headings in document order, so nesting shows as a flat sequence in one table.
            html.AppendFormat("<tr><td colspan=\"2\"><h2>{0}</h2></td></tr>", WebUtility.HtmlEncode(element.Name));
            foreach (XmlNode child in element.ChildNodes)
            {
                XmlElement childElement = child as XmlElement;
                if (childElement != null)
                {
                    AppendElement(html, childElement, depth + 1);
                }
            }
        }

        public HtmlPage GetHTMLPage()
        {
            StringBuilder body = new StringBuilder();
            body.Append("<h1>Support</h1>");
            // The links call the hosting window's script object through window.external; return
            // false stops the # link from navigating.
            body.AppendFormat("<p><a href=\"#\" onclick=\"window.external.composeEmail('{0}');return false;\">{0}</a> ", SUPPORT_EMAIL_ADDRESS);
            body.Append("<a href=\"#\" onclick=\"window.external.saveFile();return false;\">Save</a></p>");
            body.Append("<table>");
            foreach (string report in GetReports())
            {
                XmlDocument document = new XmlDocument();
                // LoadXml throws on a malformed report, and nothing here catches it, so the
                // failure reaches the caller.
                document.LoadXml(report);
                AppendElement(body, document.DocumentElement, 0);
            }
            body.Append("</table>");
            return new HtmlPage(Page("Support", body.ToString()));
        }

        public string GetProgressPage()
        {
            return Page("Progress", "<h1>Support</h1><p>Gathering information about this computer...</p>");
        }

        public string GetSendingEmailProgressPage()
        {
            return Page("SendingEmail", "<h1>Support</h1><p>Preparing the e-mail to support...</p>");
        }

        public string GetErrorPage()
        {
            return Page("Error", "<h1>Support</h1><p>The support information could not be gathered.</p>");
        }

        /// <summary>
        /// Opens a web address, file or folder; false when it is neither an address nor found.
        /// </summary>
        public bool CreateProcess(string fileName)
        {
            Uri uri;
            // A file: URI counts as a path and must exist like any other; other absolute URIs such
            // as http or mailto are started without a check. A relative name fails TryCreate and
            // must exist relative to the working directory.
            bool isAddress = Uri.TryCreate(fileName, UriKind.Absolute, out uri) && !uri.IsFile;
            if (!isAddress && !File.Exists(fileName) && !Directory.Exists(fileName))
            {
                return false;
            }
            Process.Start(fileName);
            return true;
        }

        /// <summary>
        /// Zips the reports into a temporary file and opens a mail to support. The file stays for
        /// the user to attach, and is removed by CleanUp.
        /// </summary>
        public IEmailResult SendEmail()
        {
            // A random folder name per call keeps the fixed zip name from clashing with an earlier
            // file that may still be open.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string zipFile = Path.Combine(folder, ZIP_FILENAME);
            using (ZipArchive archive = ZipFile.Open(zipFile, ZipArchiveMode.Create))
            {
                int index = 0;
                foreach (string report in GetReports())
                {
                    // The first report (this computer's) becomes SupportInformation.xml; later
                    // ones are numbered from 1, for example ApplicationInformation1.xml.
                    ZipArchiveEntry entry = archive.CreateEntry(index == 0 ? REPORT_FILENAME : string.Format("ApplicationInformation{0}.xml", index));
                    using (StreamWriter writer = new StreamWriter(entry.Open(), Encoding.UTF8))
                    {
                        writer.Write(report);
                    }
                    index++;
                }
            }
            // Recorded once the archive is closed, so CleanUp can delete the folder with the zip
            // inside it.
            _temporaryFiles.Add(folder);

            bool success;
            try
            {
                // The subject is percent-encoded for the mailto URI; with an application name set,
                // it reads "Support information: name". The zip is not attached; the result's File
                // tells the user where it is.
                string subject = Uri.EscapeDataString("Support information" + (string.IsNullOrEmpty(ActiveApplicationName) ? string.Empty : ": " + ActiveApplicationName));
                Process.Start(string.Format("mailto:{0}?subject={1}", SUPPORT_EMAIL_ADDRESS, subject));
                success = true;
            }
            catch (Exception)
            {
                // Any failure to start the mail program gives Success false, but the zip is still
                // returned so it can be sent by hand.
                success = false;
            }
            return new EmailResult(success, new FileInfo(zipFile));
        }

        /// <summary>
        /// Writes the reports to the file, one XML document holding them all.
        /// </summary>
        public bool SaveFile(string filename, ref string error)
        {
            try
            {
                // Each report's root element is imported under one support-information root, in
                // the order GetReports gives.
                XmlDocument document = new XmlDocument();
                XmlElement root = document.CreateElement("support-information");
                document.AppendChild(root);
                foreach (string report in GetReports())
                {
                    XmlDocument reportDocument = new XmlDocument();
                    reportDocument.LoadXml(report);
                    root.AppendChild(document.ImportNode(reportDocument.DocumentElement, true));
                }
                document.Save(filename);
                return true;
            }
            catch (IOException ex)
            {
                // error is written only on these failures; on success the caller's value is left
                // unchanged. Exceptions of other types, such as an XmlException from a malformed
                // report, are not caught here.
                error = ex.Message;
                return false;
            }
            catch (UnauthorizedAccessException ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Removes the temporary files and tells the window's owner it has closed.
        /// </summary>
        public void CleanUp()
        {
            foreach (string folder in _temporaryFiles)
            {
                try
                {
                    // A recursive delete removes the zip along with its folder; when an
                    // IOException occurs, the folder is left and the loop moves on to the next.
                    Directory.Delete(folder, true);
                }
                catch (IOException)
                {
                    // still open in the mail program: left for the system's temporary clean-up
                }
            }
            // Cleared even when some deletions failed, so a later CleanUp does not retry them.
            _temporaryFiles.Clear();

            // Copied to a local, so a handler removed on another thread between the check and the
            // call cannot lead to a call on null.
            EventHandler handler = CleanUpEvent;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
