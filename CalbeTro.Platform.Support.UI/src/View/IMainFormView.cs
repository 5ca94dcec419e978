/*
 * Operations a main form exposes to its presenter: showing pages (including progress and error
 * pages), printing, refreshing, closing, email, saving files and launching processes.
 */
using CalbeTro.Platform.Support.Model;

namespace CalbeTro.Platform.Support.UI.View
{    
    public interface IMainFormView : IView
    {
        /// <summary>
        /// Only this page setter takes a model HtmlPage; the other page setters take plain strings.
        /// </summary>
        void SetHTMLPage(HtmlPage htmlPage);
        void Print();
        void RefreshPage();
        void CloseForm();
        void CreateProcess(string fileName);
        void ComposeEmail(string emailAddress);
        void SendEmail();
        void SaveFile();
        void SetProgressPage(string progressPage);
        void SetSendingEmailProgressPage(string sendingEmailProgressPage);
        void SetErrorPage(string errorPage);
        void EnableControls(bool enable);
    }
}
