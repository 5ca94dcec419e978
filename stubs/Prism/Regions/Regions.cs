// Stand-in for Prism (Prism.Regions; not served here): named regions of the shell, each showing one
// active view, and the region manager through which the bootstrapper and view models reach them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prism.Ioc;
using Prism.Mvvm;

namespace Prism.Regions
{
    public interface IViewsCollection : IEnumerable<object>
    {
        bool Contains(object value);
    }

    public interface IRegion
    {
        string Name { get; }

        IViewsCollection Views { get; }

        IViewsCollection ActiveViews { get; }

        IRegionNavigationService NavigationService { get; }

        void Add(object view);

        void Remove(object view);

        /// <summary>Makes <paramref name="view"/> the region's one active view.</summary>
        void Activate(object view);

        void Deactivate(object view);

        void RequestNavigate(string target, NavigationParameters navigationParameters);
    }

    public interface IRegionCollection : IEnumerable<IRegion>
    {
        /// <summary>The region named <paramref name="regionName"/>; throws when there is none.</summary>
        IRegion this[string regionName] { get; }

        bool ContainsRegionWithName(string regionName);
    }

    public interface IRegionManager
    {
        IRegionCollection Regions { get; }

        /// <summary>Adds a <paramref name="viewType"/> view to the region (created with its view model).</summary>
        IRegionManager RegisterViewWithRegion(string regionName, Type viewType);

        void RequestNavigate(string regionName, string source, NavigationParameters navigationParameters);
    }

    /// <summary>A region that shows one active view; when a content control hosts it, that view is its content.</summary>
    public class Region : IRegion
    {
        private readonly ViewsCollection _views = new ViewsCollection();
        private readonly ViewsCollection _activeViews = new ViewsCollection();
        private ContentControl _host;

        public Region(string name, IContainerProvider container)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            NavigationService = new RegionNavigationService(container, this);
        }

        public string Name { get; }

        public IViewsCollection Views => _views;

        public IViewsCollection ActiveViews => _activeViews;

        public IRegionNavigationService NavigationService { get; }

        internal List<Type> RegisteredViewTypes { get; } = new List<Type>();

        public void Add(object view)
        {
            if (view == null) throw new ArgumentNullException(nameof(view));
            // A view already in the region is skipped silently in this stub, where Prism's Region
            // throws InvalidOperationException for a duplicate view.
            if (!_views.Contains(view))
                _views.Items.Add(view);
            if (_activeViews.Items.Count == 0)
                Activate(view);
        }

        public void Remove(object view)
        {
            // Removing or deactivating a view that is not in the region does nothing in this stub,
            // unlike Prism's Region, which throws ArgumentException.
            Deactivate(view);
            _views.Items.Remove(view);
        }

        public void Activate(object view)
        {
            // This stub throws InvalidOperationException for a view outside the region, where
            // Prism's Region throws ArgumentException.
            if (!_views.Contains(view))
                throw new InvalidOperationException($"The view is not in region {Name}.");
            _activeViews.Items.Clear();
            _activeViews.Items.Add(view);
            UpdateHost();
        }

        public void Deactivate(object view)
        {
            if (_activeViews.Items.Remove(view))
                UpdateHost();
        }

        public void RequestNavigate(string target, NavigationParameters navigationParameters) =>
            NavigationService.RequestNavigate(target, navigationParameters);

        /// <summary>Shows the region in <paramref name="host"/>.</summary>
        internal void AttachHost(ContentControl host)
        {
            _host = host;
            UpdateHost();
        }

        private void UpdateHost()
        {
            if (_host != null)
                _host.Content = _activeViews.Items.FirstOrDefault();
        }

        private sealed class ViewsCollection : IViewsCollection
        {
            public List<object> Items { get; } = new List<object>();

            public bool Contains(object value) => Items.Contains(value);

            public IEnumerator<object> GetEnumerator() => Items.ToList().GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }

    public class RegionManager : IRegionManager
    {
        /// <summary>Names the region that a content control of a window hosts.</summary>
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        /// <summary>The region manager of a window and its content (set on the shell by the bootstrapper).</summary>
        public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached(
            "RegionManager", typeof(IRegionManager), typeof(RegionManager),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        private static readonly List<WeakReference> PendingHosts = new List<WeakReference>();

        private readonly IContainerProvider _container;
        private readonly RegionCollection _regions = new RegionCollection();

        public RegionManager(IContainerProvider container)
        {
            _container = container ?? throw new ArgumentNullException(nameof(container));
        }

        public IRegionCollection Regions => _regions;

        public IRegionManager RegisterViewWithRegion(string regionName, Type viewType)
        {
            var region = GetOrAddRegion(regionName);
            region.RegisteredViewTypes.Add(viewType);
            // The view is created and added at once, even before any host names the region; Prism
            // only records the view type and creates the view when the region is created.
            var view = _container.Resolve(viewType);
            ViewModelConvention.AutoWire(view, _container);
            region.Add(view);
            return this;
        }

        public void RequestNavigate(string regionName, string source, NavigationParameters navigationParameters) =>
            GetOrAddRegion(regionName).RequestNavigate(source, navigationParameters);

        public static string GetRegionName(DependencyObject element) => (string)element.GetValue(RegionNameProperty);

        public static void SetRegionName(DependencyObject element, string value) => element.SetValue(RegionNameProperty, value);

        public static IRegionManager GetRegionManager(DependencyObject element) => (IRegionManager)element.GetValue(RegionManagerProperty);

        public static void SetRegionManager(DependencyObject element, IRegionManager value) => element.SetValue(RegionManagerProperty, value);

        /// <summary>Connects the content controls named as regions to the region manager they now inherit.</summary>
        public static void UpdateRegions()
        {
            lock (PendingHosts)
            {
                foreach (var reference in PendingHosts.ToList())
                {
                    if (!(reference.Target is ContentControl host))
                    {
                        PendingHosts.Remove(reference);
                        continue;
                    }
                    if (GetRegionManager(host) is RegionManager manager)
                    {
                        manager.GetOrAddRegion(GetRegionName(host)).AttachHost(host);
                        PendingHosts.Remove(reference);
                    }
                }
            }
        }

        private static void OnRegionNameChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            // Only a content control becomes a region host in this stub; Prism also adapts items
            // controls and selectors.
            if (!(element is ContentControl) || string.IsNullOrEmpty(e.NewValue as string))
                return;
            lock (PendingHosts)
                PendingHosts.Add(new WeakReference(element));
            UpdateRegions();
        }

        private Region GetOrAddRegion(string regionName)
        {
            if (string.IsNullOrEmpty(regionName)) throw new ArgumentNullException(nameof(regionName));
            return _regions.GetOrAdd(regionName, () => new Region(regionName, _container));
        }

        private sealed class RegionCollection : IRegionCollection
        {
            private readonly Dictionary<string, Region> _regions = new Dictionary<string, Region>();

            public IRegion this[string regionName] => _regions.TryGetValue(regionName, out var region)
                ? region
                : throw new KeyNotFoundException($"There is no region named {regionName}.");

            public bool ContainsRegionWithName(string regionName) => _regions.ContainsKey(regionName);

            public Region GetOrAdd(string regionName, Func<Region> create)
            {
                if (!_regions.TryGetValue(regionName, out var region))
                    _regions[regionName] = region = create();
                return region;
            }

            public IEnumerator<IRegion> GetEnumerator() => _regions.Values.Cast<IRegion>().ToList().GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
