/*
 * Loads a browser assembly by name, falling back to a second name when the first fails to load. It
 * then instantiates the first type in that assembly that implements IHostWindow, passing the
 * client proxy to its constructor.
 */
using System;
using System.Linq;
using System.Reflection;

namespace lanbeLix
{
    public class LaunchpadWindowFactory : ILaunchpadWindowFactory
    {
        public object CreateLaunchpadWindow(Interfaces.IClientProxy clientProxy)
        {
            Assembly assembly = null;
            try
            {
                assembly = Assembly.Load("lanbeLix.Browser.CefSharp");
            }
            catch (Exception)
            {
                try
                {
                    assembly = Assembly.Load("lanbeLix.Browser.WebView2");
                }
                catch (Exception)
                {
                    // Raised only when both loads fail; the exceptions from either load are
                    // discarded.
                    throw new System.IO.FileNotFoundException("Web Browser component could not be loaded because the required dll was not found. Check the document that refers to your launchpad browser requirements");
                }
            }

            if (assembly != null)
            {
                // If the assembly has several implementations, whichever comes first in GetTypes
                // order is used.
                var type = assembly.GetTypes()
                                   .FirstOrDefault(typ => typ.GetInterfaces().Contains(typeof(Interfaces.IHostWindow)));

                // The constructor is matched by its single argument, so the type must accept an
                // IClientProxy.
                object hostWindow = assembly.CreateInstance(
                    type.FullName, false, BindingFlags.CreateInstance,
                    null, new object[] { clientProxy }, null, null);
                return hostWindow;
            }
            return null;
        }
    }
}
