/*
 * Lets script on the hosted page call the application: Process adds "Controller" to a short name,
 * looks that key up, and passes the action text and the page's COM document to the matching
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalbeTro.Platform.InProductDiscovery
{
    [ComVisible(true)]
    [Guid("3A528F81-421A-49C3-AF33-3D42B1C48B17")]
    [ProgId("DALRONO.16.Platform.InProductDiscovery.ScriptHandler")]
    public class ScriptHandler
    {
        // Private Members
        private const string CONTROLLER = @"Controller";
        private mshtml.IHTMLDocument2 _comDocument;
        private Dictionary<string, IWebContentController> _controllers = new Dictionary<string, IWebContentController>();

        public ScriptHandler(Dictionary<string, IWebContentController> controllers, mshtml.IHTMLDocument2 comDocument)
        {
            // Keeps the caller's dictionary instance, so controllers added to it later are found
            // too.
            _controllers = controllers;
            _comDocument = comDocument;
        }

        public void Process(string control, string action)
        {
            IWebContentController controller = null;
            // For example, Process("Shop", data) looks up "ShopController"; a name with no entry
            // does nothing.
            if (_controllers.TryGetValue(control + CONTROLLER, out controller))
            {
                controller.Execute(action, _comDocument);
            }
        }
    }
}
