using System;
using System.Runtime.InteropServices;
using CalbeTro.Platform.Support.UI.View;

namespace CalbeTro.Platform.Support.UI
{
    // define a manager class which is INTERFACE VISIBLE to the ACTIVE X control
    [ProgId("DALRONO.16.Platform.Support.UI.ScriptManager"), Guid("6DFFFD35-D654-4B1D-8D72-8480D30F63BA")]
    [ComVisible(true)]
    public class ScriptManager
    {
        // field of IMainFormView reference
        private IMainFormView _mainFormView;

        // property accessor for the IMainFormView reference
        private IMainFormView MainFormView
        {
            get { return _mainFormView; }
            set { _mainFormView = value; }
        }

        // constructor takes an IMainFormView reference for the MainForm
        public ScriptManager(IMainFormView mainFormView)
        {
            MainFormView = mainFormView;
        }

        // call backs to the MainForm

        public void saveFile()
        {
            // Page script calls these methods by name through window.external, so their names and
            // parameters form the contract with the HTML. ComVisible is needed for WebBrowser to
            // accept this object.
            MainFormView.SaveFile();
        }

        public void openUrl(string url)
        {
            MainFormView.CreateProcess(url);
        }

        /// <summary>
        /// Directories go through the same path as URLs, and a missing target is reported in a
        /// message box.
        /// </summary>
        public void showDirectory(string directory)
        {
            MainFormView.CreateProcess(directory);
        }

        public void composeEmail(string email)
        {
            MainFormView.ComposeEmail(email);
        }
    }
}
