using System;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using QuaviTia.Payroll.UI.Module;

namespace PayrollUI.Tests
{
    /// <summary>
    /// What the screen tests share: 148's bootstrapper for one screen, run as the launcher runs it
    /// but without its shell window (which needs WPF), the screens' naming rule, and a free port on
    /// this machine for a stand-in service.
    /// </summary>
    internal sealed class ScreenBootstrapper : Bootstrapper
    {
        protected override DependencyObject CreateShell() => null;

        /// <summary>The screens' naming rule: ...Views.XView has ...ViewModels.XViewModel.</summary>
        public static Type ViewModelOf(Type view) =>
            view.Assembly.GetType(view.FullName.Replace(".Views.", ".ViewModels.") + "Model", true);

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
