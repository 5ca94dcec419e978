using System;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using QuaviTia.Payroll.UI.Module;

namespace PayrollUI.Tests
{
    /// <summary>
    /// What the screen tests share: QuaviTia.Payroll.UI.Module's bootstrapper for one screen, run
    /// as the launcher runs it but without its shell window (which needs WPF), the view model of a
    /// view, and a free port on this machine for a stand-in service.
    /// </summary>
    internal sealed class ScreenBootstrapper : Bootstrapper
    {
        protected override DependencyObject CreateShell() => null;

        /// <summary>
        /// The view model Prism gives the view: the one its module registered for it, else the naming
        /// rule's (...Views.XView has ...ViewModels.XViewModel).
        /// </summary>
        public static Type ViewModelOf(Type view) =>
            (Type)Type.GetType("Prism.Mvvm.ViewModelConvention, Prism", true).GetMethod("FindViewModelType").Invoke(null, new object[] { view })
            ?? throw new TypeLoadException(view.FullName);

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
