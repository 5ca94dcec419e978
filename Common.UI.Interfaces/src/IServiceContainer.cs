/*
 * A disposable view model locator that sets up a dialog service and exposes its Dialog.
 */
using System;
using Druid.MVVM.WPF.ViewModel;

namespace Common.UI.Interfaces
{
    public interface IServiceContainer : IViewModelLocator, IDisposable
    {
        void SetDialogService(bool embedded);
        IViewModel Dialog { get; }
    }
}
