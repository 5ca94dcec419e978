/*
 * Shows a view model by creating its view, initialising it and putting it on screen. Every public
 * method reaches the private Show; all but the instance overload first resolve the view model from
 * Locator. Show asks the view model whether it may be shown, creates the view through the lookup
 * service and the view provider, and initialises the view model with the view. It then records
 * CurrentView and MainView, undoing both when the view closes, and hands the view to Present.
 * Present is supplied by two subclasses: one gives each view its own window, and the other places
 * views inside a single host view.
 */
using System;
using System.Windows;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;

namespace Druid.MVVM.WPF.Services
{
    /// <summary>
    /// Shows view models: resolves the view model from the locator, creates its view, initialises the
    /// view model with the view (and arguments) and shows it, as a dialog when modal. A view shown as
    /// sticky stays on top of the other windows while it is open.
    /// </summary>
    public interface INavigationService
    {
        /// <summary>The main view, the first shown as main (or, for a single-window service, its host).</summary>
        IView MainView { get; }

        /// <summary>The view shown last that is still open.</summary>
        IView CurrentView { get; }

        /// <summary>Handle of the calling program's window; windows shown as main are owned by it.</summary>
        IntPtr MainOwnerHandle { get; set; }

        void ShowViewModel(IViewModel viewModel, IView parentView = null, bool isModal = false, bool sticky = false);

        void ShowViewModel<T>(IView parentView = null, bool isModal = false, bool sticky = false) where T : class, IViewModel;

        void ShowViewModel<T, A>(A args, IView parentView = null, bool isModal = false, bool sticky = false) where T : class, IViewModel;

        void ShowMainViewModel<T>(bool InheritRoot = false) where T : class, IViewModel;

        void ShowMainViewModel<T, A>(A args, bool InheritRoot = false) where T : class, IViewModel;
    }

    public abstract class NavigationServiceBase : INavigationService
    {
        protected NavigationServiceBase(IViewProvider viewProvider, IViewModelLocator locator, IViewLookupService viewLookupService)
        {
            ViewProvider = viewProvider ?? new DefaultViewProvider();
            Locator = locator;
            // The lookup service is taken from the argument first, then from the locator if it
            // registers one, and otherwise falls back to the default. So a null argument with a
            // registered IViewLookupService uses the locator's instance.
            ViewLookupService = viewLookupService
                ?? (locator != null && locator.IsTypeRegistered(typeof(IViewLookupService)) ? locator.Resolve<IViewLookupService>() : null)
                ?? new DefaultViewLookupService();
        }

        protected IViewProvider ViewProvider { get; }

        protected IViewModelLocator Locator { get; }

        protected IViewLookupService ViewLookupService { get; }

        public virtual IView MainView { get; protected set; }

        public IView CurrentView { get; protected set; }

        public IntPtr MainOwnerHandle { get; set; }

        public void ShowViewModel(IViewModel viewModel, IView parentView = null, bool isModal = false, bool sticky = false)
        {
            // Only this overload works without a Locator, because the view model is passed in
            // rather than resolved.
            Show(viewModel, view => viewModel.Initialise(view), parentView, isModal, sticky, false);
        }

        public void ShowViewModel<T>(IView parentView = null, bool isModal = false, bool sticky = false) where T : class, IViewModel
        {
            var viewModel = Locator.Resolve<T>();
            Show(viewModel, view => viewModel.Initialise(view), parentView, isModal, sticky, false);
        }

        public void ShowViewModel<T, A>(A args, IView parentView = null, bool isModal = false, bool sticky = false) where T : class, IViewModel
        {
            var viewModel = Locator.Resolve<T>();
            Show(viewModel, view => viewModel.Initialise(view, args), parentView, isModal, sticky, false);
        }

        public void ShowMainViewModel<T>(bool InheritRoot = false) where T : class, IViewModel
        {
            var viewModel = Locator.Resolve<T>();
            // Main views are always passed to Present as modal and never sticky. With InheritRoot,
            // the current MainView becomes the parent; without it there is no parent.
            Show(viewModel, view => viewModel.Initialise(view), InheritRoot ? MainView : null, true, false, true);
        }

        public void ShowMainViewModel<T, A>(A args, bool InheritRoot = false) where T : class, IViewModel
        {
            var viewModel = Locator.Resolve<T>();
            Show(viewModel, view => viewModel.Initialise(view, args), InheritRoot ? MainView : null, true, false, true);
        }

        /// <summary>Creates the view for the view model, or null when no view type is known for it.</summary>
        protected IView CreateView(IViewModel viewModel)
        {
            var viewType = ViewLookupService.GetViewType(viewModel.GetType());
            if (viewType == null)
            {
                // An unknown view model type ends the call with an exception, so CreateView never
                // returns null.
                throw new InvalidOperationException($"No view is known for {viewModel.GetType().FullName}.");
            }
            var view = ViewProvider.CreateView(viewType);
            view.ViewModel = viewModel;
            return view;
        }

        private void Show(IViewModel viewModel, Action<IView> initialise, IView parentView, bool isModal, bool sticky, bool asMain)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }
            // The view model may answer at once or later. Everything after this point runs only
            // inside the callback, and a false answer leaves no view created and no state changed.
            viewModel.CheckViewCanBeShown(canShow =>
            {
                if (!canShow)
                {
                    return;
                }
                var view = CreateView(viewModel);
                // The view model is initialised before the view is recorded or presented, so it
                // holds its view before the view appears.
                initialise(view);
                // Each view keeps the view that was current when it opened. If A is shown and then
                // B, closing B makes A current again.
                var previous = CurrentView;
                CurrentView = view;
                if (asMain && MainView == null)
                {
                    MainView = view;
                }
                view.Closed += (s, e) =>
                {
                    // The previous view is restored only if this view is still current. If B
                    // opened over A and A closes first, CurrentView stays B.
                    if (ReferenceEquals(CurrentView, view))
                    {
                        CurrentView = previous;
                    }
                    // Clearing MainView lets the next ShowMainViewModel make its view the main
                    // one.
                    if (ReferenceEquals(MainView, view))
                    {
                        MainView = null;
                    }
                };
                // Only a Window can be kept on top this way; a sticky view that is not a Window is
                // shown normally.
                if (sticky && view is Window window)
                {
                    window.Topmost = true;
                }
                // Presenting comes last so that the Closed handler is already attached. A modal
                // ShowDialog can block here until the view closes.
                Present(view, parentView, isModal, asMain);
            });
        }

        /// <summary>Puts the initialised view on screen.</summary>
        protected abstract void Present(IView view, IView parentView, bool isModal, bool asMain);
    }

    /// <summary>Shows each view in its own window (a control in a window made for it).</summary>
    public class DefaultNavigationService : NavigationServiceBase
    {
        public DefaultNavigationService(IViewProvider viewProvider, IViewModelLocator locator, IViewLookupService viewLookupService)
            : base(viewProvider, locator, viewLookupService)
        {
        }

        protected override void Present(IView view, IView parentView, bool isModal, bool asMain)
        {
            // The native owner handle is applied only to a main view that is a Window and has no
            // parent view, and only when a handle has been set.
            if (asMain && parentView == null && MainOwnerHandle != IntPtr.Zero && view is Window window)
            {
                new System.Windows.Interop.WindowInteropHelper(window).Owner = MainOwnerHandle;
            }
            view.Show(parentView, isModal);
        }
    }

    /// <summary>Shows views inside one host view through the host's ShowChild.</summary>
    public class SingleWindowNavigationService : NavigationServiceBase
    {
        public SingleWindowNavigationService(IView hostView, IViewProvider viewProvider, IViewModelLocator locator)
            : this(hostView, viewProvider, locator, null)
        {
        }

        public SingleWindowNavigationService(IView hostView, IViewProvider viewProvider, IViewModelLocator locator, IViewLookupService viewLookupService)
            : base(viewProvider, locator, viewLookupService)
        {
            HostView = hostView;
            // The host counts as the main view from the start. As a result, InheritRoot passes the
            // host as the parent, and a later main view does not replace it while the host is
            // open.
            MainView = hostView;
        }

        public IView HostView { get; }

        protected override void Present(IView view, IView parentView, bool isModal, bool asMain)
        {
            // Only a modal view whose parent is some view other than the host gets its own modal
            // showing; asMain plays no part here.
            if (isModal && parentView != null && !ReferenceEquals(parentView, HostView))
            {
                view.Show(parentView, true);
                return;
            }
            // Every other view, modal or not, replaces the host's child through ShowChild.
            HostView.ShowChild(view);
        }
    }
}
