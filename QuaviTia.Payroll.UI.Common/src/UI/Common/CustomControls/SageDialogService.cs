using System;
using System.Windows;
using System.Windows.Interop;
using Prism.Ioc;
using Prism.Services.Dialogs;

namespace QuaviTia.Payroll.UI.Common.CustomControls
{
    /// <summary>
    /// Prism's dialog service with modal dialogs owned by a given window: a WPF window, or a host
    /// window known only by its handle (the native payroll program's). The dialog opens centred on
    /// its owner.
    /// </summary>
    public class SageDialogService : DialogService
    {
        public SageDialogService(IContainerExtension containerExtension) : base(containerExtension)
        {
        }

        public void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback, Window owner)
        {
            ShowOwnedDialog(name, parameters, callback, window =>
            {
                if (owner != null)
                {
                    window.Owner = owner;
                }
            });
        }

        public void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback, IntPtr parent)
        {
            ShowOwnedDialog(name, parameters, callback, window =>
            {
                // A zero handle means the host gave no parent window.
                if (parent != IntPtr.Zero && window is Window dialogWindow)
                {
                    new WindowInteropHelper(dialogWindow).Owner = parent;
                }
            });
        }

        private void ShowOwnedDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback, Action<IDialogWindow> setOwner)
        {
            var window = CreateDialogWindow(null);
            ConfigureDialogWindowContent(name, window, parameters ?? new DialogParameters());
            ConfigureDialogWindowEvents(window, callback);
            setOwner(window);
            if (window is Window dialogWindow)
            {
                dialogWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            window.ShowDialog();
        }
    }
}
