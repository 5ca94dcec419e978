using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using BelneLor.Common.Controls;

namespace CalbeTro.Platform.InProductDiscovery
{
    public partial class MainForm : ThemedForm
    {
        private readonly Uri _address;
        private readonly Dictionary<string, IWebContentController> _controllers;
        private ScriptHandler _scriptHandler;

        /// <summary>
        /// Initializes a new instance of the MainForm class.
        /// </summary>
        public MainForm(Dictionary<string, IWebContentController> controllers, Uri address)
        {
            InitializeComponent();
            _address = address;
            _controllers = controllers;
            webBrowser.Url = address;

            // The scripting object is set once navigation has produced the document.
            webBrowser.Navigated += new WebBrowserNavigatedEventHandler(this.webBrowser_Navigated);
        }

        /// <summary>
        /// Refreshes the data.
        /// </summary>
        /// <param name="controllers">The collection of controllers</param>
        public void Refresh(Dictionary<string, IWebContentController> controllers)
        {
            // Refresh the data. Uses the query string defined by the URL property.
            webBrowser.Refresh();
        }

        #region Private Methods

        private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Script calls are only available to pages from the same origin as the discovery page.
            Uri current = webBrowser.Url;
            // Scheme, host and port must all match, ignoring case. An http page therefore does not
            // match an https address.
            bool sameOrigin = current != null && current.IsAbsoluteUri && _address != null && _address.IsAbsoluteUri
                && Uri.Compare(current, _address, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0;
            if (sameOrigin)
            {
                // Set the object so delegate calls can be made from JavaScript.
                mshtml.IHTMLDocument2 comDocument = webBrowser.Document.DomDocument as mshtml.IHTMLDocument2;
                // The document of this navigation is passed to controller calls until the next
                // navigation.
                _scriptHandler = new ScriptHandler(_controllers, comDocument);
            }
            // The handler is removed on other origins and attached again when navigation returns
            // to the same origin.
            webBrowser.ObjectForScripting = sameOrigin ? _scriptHandler : null;
        }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Replaces external scheme with http
            UriBuilder uri;
            string uriScheme = e.Url.Scheme;
            // Both schemes stop navigation inside the control and open the link in the default
            // browser. "ssbsexternal" becomes https and "ssbexternal" becomes http, and the rest
            // of the address is kept. Other schemes navigate normally.
            if (uriScheme == "ssbsexternal" || uriScheme == "ssbexternal")
            {
                e.Cancel = true;
                if (e.Url.Scheme == "ssbsexternal")
                {
                    uri = new UriBuilder(e.Url) { Scheme = Uri.UriSchemeHttps };
                }
                else
                {
                    uri = new UriBuilder(e.Url) { Scheme = Uri.UriSchemeHttp };
                }

                Process.Start(uri.Uri.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The scripting object is detached before the browser control is disposed.
                if (webBrowser.ObjectForScripting != null)
                {
                    webBrowser.ObjectForScripting = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
