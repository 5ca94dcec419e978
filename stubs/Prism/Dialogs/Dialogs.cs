// Stand-in for Prism (Prism.Services.Dialogs; not served here): dialogs shown by name in a dialog
// window, with parameters in and a button result out.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using Prism.Common;
using Prism.Ioc;
using Prism.Mvvm;

namespace Prism.Services.Dialogs
{
    public enum ButtonResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7
    }

    public interface IDialogParameters
    {
        int Count { get; }

        System.Collections.Generic.IEnumerable<string> Keys { get; }

        void Add(string key, object value);

        bool ContainsKey(string key);

        T GetValue<T>(string key);

        bool TryGetValue<T>(string key, out T value);
    }

    public class DialogParameters : ParametersBase, IDialogParameters
    {
    }

    public interface IDialogResult
    {
        IDialogParameters Parameters { get; }

        ButtonResult Result { get; }
    }

    public class DialogResult : IDialogResult
    {
        public DialogResult() : this(ButtonResult.None)
        {
        }

        public DialogResult(ButtonResult result) : this(result, new DialogParameters())
        {
        }

        public DialogResult(ButtonResult result, IDialogParameters parameters)
        {
            Result = result;
            Parameters = parameters ?? new DialogParameters();
        }

        public IDialogParameters Parameters { get; }

        public ButtonResult Result { get; }
    }

    /// <summary>Implemented by the view model of a dialog.</summary>
    public interface IDialogAware
    {
        string Title { get; }

        /// <summary>Raised by the view model to close its dialog with a result (null: no button).</summary>
        event Action<IDialogResult> RequestClose;

        bool CanCloseDialog();

        void OnDialogClosed();

        void OnDialogOpened(IDialogParameters parameters);
    }

    /// <summary>The window a dialog is shown in.</summary>
    public interface IDialogWindow
    {
        object Content { get; set; }

        Window Owner { get; set; }

        object DataContext { get; set; }

        IDialogResult Result { get; set; }

        event EventHandler Closed;

        event CancelEventHandler Closing;

        void Close();

        void Show();

        bool? ShowDialog();
    }

    /// <summary>The default dialog window: sized to its content, titled by the view model.</summary>
    public class DialogWindow : Window, IDialogWindow
    {
        public DialogWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            SetBinding(TitleProperty, new Binding(nameof(IDialogAware.Title)));
        }

        public IDialogResult Result { get; set; }
    }

    public interface IDialogService
    {
        void Show(string name, IDialogParameters parameters, Action<IDialogResult> callback);

        void Show(string name, IDialogParameters parameters, Action<IDialogResult> callback, string windowName);

        void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback);

        void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback, string windowName);
    }

    /// <summary>
    /// Shows the view registered (RegisterDialog) under a name, with its view model, in a dialog
    /// window; the view model closes it through RequestClose, and the callback gets the result.
    /// </summary>
    public class DialogService : IDialogService
    {
        private readonly IContainerExtension _containerExtension;

        public DialogService(IContainerExtension containerExtension)
        {
            _containerExtension = containerExtension ?? throw new ArgumentNullException(nameof(containerExtension));
        }

        public void Show(string name, IDialogParameters parameters, Action<IDialogResult> callback) =>
            ShowDialogInternal(name, parameters, callback, false);

        public void Show(string name, IDialogParameters parameters, Action<IDialogResult> callback, string windowName) =>
            ShowDialogInternal(name, parameters, callback, false, windowName);

        public void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback) =>
            ShowDialogInternal(name, parameters, callback, true);

        public void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback, string windowName) =>
            ShowDialogInternal(name, parameters, callback, true, windowName);

        protected virtual void ShowDialogInternal(string name, IDialogParameters parameters, Action<IDialogResult> callback,
            bool isModal, string windowName = null)
        {
            var window = CreateDialogWindow(windowName);
            ConfigureDialogWindowContent(name, window, parameters ?? new DialogParameters());
            ConfigureDialogWindowEvents(window, callback);
            if (isModal)
                window.ShowDialog();
            else
                window.Show();
        }

        /// <summary>The window to show the dialog in: the registered IDialogWindow, or the one named <paramref name="name"/>.</summary>
        protected virtual IDialogWindow CreateDialogWindow(string name) =>
            (IDialogWindow)(string.IsNullOrEmpty(name)
                ? _containerExtension.Resolve(typeof(IDialogWindow))
                : _containerExtension.Resolve(typeof(IDialogWindow), name));

        /// <summary>Puts the named view, with its view model, into the window and opens the view model with the parameters.</summary>
        protected virtual void ConfigureDialogWindowContent(string dialogName, IDialogWindow window, IDialogParameters parameters)
        {
            var content = _containerExtension.Resolve(typeof(object), dialogName);
            if (!(content is FrameworkElement dialogContent))
                throw new InvalidOperationException($"The dialog {dialogName} is not a FrameworkElement.");
            ViewModelConvention.AutoWire(dialogContent, _containerExtension);
            if (!(dialogContent.DataContext is IDialogAware viewModel))
                throw new InvalidOperationException($"The view model of dialog {dialogName} does not implement IDialogAware.");

            window.Content = dialogContent;
            window.DataContext = viewModel;
            viewModel.OnDialogOpened(parameters);
        }

        /// <summary>
        /// Called once the window holds the view model. Closes the window when the view model asks,
        /// keeps it open while the view model refuses to close, and on close tells the view model
        /// and calls back with the result.
        /// </summary>
        protected virtual void ConfigureDialogWindowEvents(IDialogWindow dialogWindow, Action<IDialogResult> callback)
        {
            Action<IDialogResult> requestCloseHandler = result =>
            {
                dialogWindow.Result = result;
                dialogWindow.Close();
            };

            var viewModel = dialogWindow.DataContext as IDialogAware;
            if (viewModel != null)
                viewModel.RequestClose += requestCloseHandler;

            CancelEventHandler closingHandler = null;
            closingHandler = (sender, e) =>
            {
                if (viewModel != null && !viewModel.CanCloseDialog())
                    e.Cancel = true;
            };
            dialogWindow.Closing += closingHandler;

            EventHandler closedHandler = null;
            closedHandler = (sender, e) =>
            {
                dialogWindow.Closed -= closedHandler;
                dialogWindow.Closing -= closingHandler;
                if (viewModel != null)
                {
                    viewModel.RequestClose -= requestCloseHandler;
                    viewModel.OnDialogClosed();
                }
                if (dialogWindow.Result == null)
                    dialogWindow.Result = new DialogResult();
                callback?.Invoke(dialogWindow.Result);
                dialogWindow.DataContext = null;
                dialogWindow.Content = null;
            };
            dialogWindow.Closed += closedHandler;
        }
    }
}
