using System;
using CalbeTro.Platform.Support.DataProvider.Interfaces;

namespace CalbeTro.Platform.Support.Model.Interfaces
{
    /// <summary>
    /// What the support window shows and does: the support page built from this computer's
    /// details and the active application's, the progress and error pages, sending the details to
    /// support by e-mail or saving them to a file.
    /// </summary>
    public interface ISupportModel
    {
        event EventHandler CleanUpEvent;

        IDataProvider ApplicationDataProvider { get; set; }
        string ActiveApplicationName { get; set; }
        string HelpFilePath { get; set; }
        string HelpFileId { get; set; }

        HtmlPage GetHTMLPage();
        string GetProgressPage();
        string GetSendingEmailProgressPage();
        string GetErrorPage();

        bool CreateProcess(string fileName);
        IEmailResult SendEmail();
        bool SaveFile(string filename, ref string error);
        void CleanUp();
    }
}
