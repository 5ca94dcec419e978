/*
 * Mediates between the main support window and the support model. Run fetches an HTML page from
 * the model into a cached field while the view's controls are disabled, and LoadSupportPage later
 * hands that cached page to the view. If most operations fail, they first switch the view to the
 * error page and then rethrow the failure wrapped in a SupportException. CreateProcess, SendEmail
 * and CleanUp call the model directly without that handling.
 */
using System;
using CalbeTro.Platform.Support.Model;
using CalbeTro.Platform.Support.Model.Exceptions;
using CalbeTro.Platform.Support.Model.Interfaces;
using CalbeTro.Platform.Support.UI.Properties;
using CalbeTro.Platform.Support.UI.View;

namespace CalbeTro.Platform.Support.UI.Presenter
{
    public class MainFormPresenter : Presenter<IMainFormView>
    {
        /// <summary>
        /// Stays null until Run succeeds, and LoadSupportPage shows nothing while it is null.
        /// </summary>
        private HtmlPage _htmlPage;

        private HtmlPage HTMLPage
        {
            get
            {
                return _htmlPage;
            }
            set
            {
                _htmlPage = value;
            }
        }

        public MainFormPresenter(IMainFormView view, ISupportModel supportModel)
            : base(view, supportModel)
        {

        }

        /// <summary>
        /// Any exception here is discarded, so the other methods, which call this inside their
        /// catch blocks, still go on to throw their own SupportException.
        /// </summary>
        public void SetErrorPage()
        {
            try
            {
                View.SetErrorPage(SupportModel.GetErrorPage());
            }
            catch (Exception)
            {
            }
        }

        public void SetSendingEmailProgressPage()
        {
            try
            {
                View.SetSendingEmailProgressPage(SupportModel.GetSendingEmailProgressPage());
            }
            catch (Exception ex)
            {
                SetErrorPage();
                throw new SupportException(ex);
            }
        }

        public void SetProgressPage()
        {
            try
            {
                View.SetProgressPage(SupportModel.GetProgressPage());
            }
            catch (Exception ex)
            {
                SetErrorPage();
                throw new SupportException(ex);
            }
        }

        public void LoadSupportPage()
        {
            try
            {
                // Reads the page cached by Run, so calling this before a successful Run leaves the
                // view unchanged.
                var htmlPage = HTMLPage;
                if (htmlPage != null)
                {
                    View.SetHTMLPage(htmlPage);
                }
            }
            catch (Exception ex)
            {
                SetErrorPage();
                throw new SupportException(ex);
            }
        }

        public void Run()
        {
            // Controls stay disabled only for the model call, and the finally block re-enables
            // them whether the fetch succeeds or throws.
            View.EnableControls(false);

            try
            {
                HTMLPage = SupportModel.GetHTMLPage();
            }
            catch (Exception e)
            {
                SetErrorPage();
                throw new SupportException(e);
            }
            finally
            {
                View.EnableControls(true);
            }
        }

        /// <summary>
        /// With no try/catch, a failure from the model reaches the caller unwrapped and the error
        /// page is not shown.
        /// </summary>
        public bool CreateProcess(string fileName)
        {
            return (SupportModel.CreateProcess(fileName));
        }

        public IEmailResult SendEmail()
        {
            return (SupportModel.SendEmail());
        }

        public bool SaveFile(string filename, ref string error)
        {
            try
            {
                // Because error is passed by reference to the model, whatever it assigns reaches
                // the caller, while an exception instead shows the error page and is wrapped.
                return (SupportModel.SaveFile(filename, ref error));
            }
            catch (Exception ex)
            {
                SetErrorPage();
                throw new SupportException(ex);
            }
        }

        public void CleanUp()
        {
            SupportModel.CleanUp();
        }

        public string HelpFilePath
        {
            get
            {
                return SupportModel.HelpFilePath;
            }
        }

        public string HelpFileId
        {
            get
            {
                return SupportModel.HelpFileId;
            }
        }
    }
}
