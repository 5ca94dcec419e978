// Stand-in for Prism (Prism.Regions; not served here): navigation between the views of a region -
// the parameters and context handed to view models, the navigation service and its journal.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using Prism.Common;
using Prism.Ioc;
using Prism.Mvvm;

namespace Prism.Regions
{
    public class NavigationParameters : ParametersBase
    {
    }

    /// <summary>Implemented by views or view models that take part in navigation.</summary>
    public interface INavigationAware
    {
        /// <summary>Called on the view being navigated to, after it has become the active view.</summary>
        void OnNavigatedTo(NavigationContext navigationContext);

        /// <summary>True when this existing view should be reused for the navigation request.</summary>
        bool IsNavigationTarget(NavigationContext navigationContext);

        /// <summary>Called on the active view before another view replaces it.</summary>
        void OnNavigatedFrom(NavigationContext navigationContext);
    }

    /// <summary>Whether a view stays in its region once navigated away from (by default it does).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RegionMemberLifetimeAttribute : Attribute
    {
        public bool KeepAlive { get; set; } = true;
    }

    public class NavigationContext
    {
        public NavigationContext(IRegionNavigationService navigationService, Uri uri, NavigationParameters navigationParameters = null)
        {
            NavigationService = navigationService;
            Uri = uri;
            Parameters = navigationParameters ?? new NavigationParameters();
        }

        public IRegionNavigationService NavigationService { get; }

        public Uri Uri { get; }

        public NavigationParameters Parameters { get; }
    }

    public interface IRegionNavigationJournal
    {
        bool CanGoBack { get; }

        /// <summary>Navigates back to the previous entry.</summary>
        void GoBack();
    }

    public interface IRegionNavigationService
    {
        IRegion Region { get; }

        IRegionNavigationJournal Journal { get; }

        /// <summary>Navigates the region to the view named <paramref name="target"/>.</summary>
        void RequestNavigate(string target, NavigationParameters navigationParameters);
    }

    public class RegionNavigationJournal : IRegionNavigationJournal
    {
        private readonly Stack<KeyValuePair<string, NavigationParameters>> _back = new Stack<KeyValuePair<string, NavigationParameters>>();
        private KeyValuePair<string, NavigationParameters>? _current;
        private bool _goingBack;

        public RegionNavigationJournal(IRegionNavigationService navigationTarget)
        {
            NavigationTarget = navigationTarget;
        }

        public IRegionNavigationService NavigationTarget { get; }

        public bool CanGoBack => _back.Count > 0;

        public void GoBack()
        {
            if (!CanGoBack)
                return;
            var previous = _back.Pop();
            _goingBack = true;
            try
            {
                NavigationTarget.RequestNavigate(previous.Key, previous.Value);
            }
            finally
            {
                _goingBack = false;
            }
            _current = previous;
        }

        /// <summary>Records a completed navigation; a navigation made by GoBack is not recorded again.</summary>
        internal void RecordNavigation(string target, NavigationParameters parameters)
        {
            if (_goingBack)
                return;
            if (_current.HasValue)
                _back.Push(_current.Value);
            _current = new KeyValuePair<string, NavigationParameters>(target, parameters);
        }
    }

    /// <summary>
    /// Navigates one region: tells the active view it is left, reuses a view that says it is the
    /// target or creates the named one (giving it its view model), activates it, drops the left
    /// view unless it is kept alive, and tells the new view it is reached.
    /// </summary>
    public class RegionNavigationService : IRegionNavigationService
    {
        private readonly IContainerProvider _container;
        private readonly RegionNavigationJournal _journal;

        public RegionNavigationService(IContainerProvider container, IRegion region)
        {
            _container = container ?? throw new ArgumentNullException(nameof(container));
            Region = region ?? throw new ArgumentNullException(nameof(region));
            _journal = new RegionNavigationJournal(this);
        }

        public IRegion Region { get; }

        public IRegionNavigationJournal Journal => _journal;

        public void RequestNavigate(string target, NavigationParameters navigationParameters)
        {
            if (string.IsNullOrEmpty(target)) throw new ArgumentNullException(nameof(target));
            var context = new NavigationContext(this, new Uri(target, UriKind.RelativeOrAbsolute), navigationParameters);

            var next = Region.Views.FirstOrDefault(v => IsNamed(v, target) && IsTarget(v, context)) ?? CreateView(target);

            var left = Region.ActiveViews.Where(v => v != next).ToList();
            foreach (var view in left)
                Notify(view, aware => aware.OnNavigatedFrom(context));

            if (!Region.Views.Contains(next))
                Region.Add(next);

            foreach (var view in left)
            {
                Region.Deactivate(view);
                if (!KeepAlive(view))
                    Region.Remove(view);
            }
            Region.Activate(next);
            _journal.RecordNavigation(target, context.Parameters);

            Notify(next, aware => aware.OnNavigatedTo(context));
        }

        private object CreateView(string target)
        {
            object view;
            if (IContainerRegistryExtensions.NamedViews.ContainsKey(target))
                view = _container.Resolve(typeof(object), target);
            else
            {
                var viewType = (Region as Region)?.RegisteredViewTypes.FirstOrDefault(t => t.Name == target || t.FullName == target)
                    ?? throw new InvalidOperationException($"No view named {target} is registered for navigation in region {Region.Name}.");
                view = _container.Resolve(viewType);
            }
            ViewModelConvention.AutoWire(view, _container);
            return view;
        }

        private static bool IsNamed(object view, string target)
        {
            var type = view.GetType();
            return type.Name == target || type.FullName == target
                || (IContainerRegistryExtensions.NamedViews.TryGetValue(target, out var registered) && registered == type);
        }

        private static bool IsTarget(object view, NavigationContext context)
        {
            var result = true;
            Notify(view, aware => result &= aware.IsNavigationTarget(context));
            return result;
        }

        private static bool KeepAlive(object view)
        {
            var keepAlive = true;
            foreach (var candidate in new[] { view, (view as FrameworkElement)?.DataContext }.Where(c => c != null))
                keepAlive &= candidate.GetType().GetCustomAttribute<RegionMemberLifetimeAttribute>()?.KeepAlive ?? true;
            return keepAlive;
        }

        /// <summary>Calls <paramref name="action"/> on the view and on its view model, where they are navigation aware.</summary>
        private static void Notify(object view, Action<INavigationAware> action)
        {
            if (view is INavigationAware awareView)
                action(awareView);
            if ((view as FrameworkElement)?.DataContext is INavigationAware awareViewModel && !ReferenceEquals(awareViewModel, view))
                action(awareViewModel);
        }
    }
}
