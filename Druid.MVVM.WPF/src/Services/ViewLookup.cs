/*
 * Maps view model types to the view types that show them, and creates those views.
 * DefaultViewLookupService first checks explicit registrations kept in a concurrent dictionary,
 * then derives candidate view names from the view model's namespace and name. It repeats both
 * steps for each base class in turn. DefaultViewProvider then builds an instance of the type that
 * was found.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Druid.MVVM.WPF.View;

namespace Druid.MVVM.WPF.Services
{
    /// <summary>Finds the view type that shows a view model type.</summary>
    public interface IViewLookupService
    {
        /// <summary>Maps the view model type to the view named by an assembly-qualified type name.</summary>
        void Register(Type viewModelType, string viewTypeName);

        void Register(Type viewModelType, Type viewType);

        /// <summary>Drops the view model type's registered view (the naming convention applies again).</summary>
        void Unregister(Type viewModelType);

        Type GetViewType(Type viewModelType);
    }

    /// <summary>
    /// Registered mappings first; otherwise the naming convention: "X.ViewModels.NameViewModel" is
    /// shown by "X.Views.NameView" (or "X.ViewModels.NameView", "X.NameView") in the view model's
    /// assembly. Base classes of the view model are tried in turn.
    /// </summary>
    public class DefaultViewLookupService : IViewLookupService
    {
        private readonly ConcurrentDictionary<Type, Type> _views = new ConcurrentDictionary<Type, Type>();

        public void Register(Type viewModelType, string viewTypeName)
        {
            // Passing true makes an unresolvable name throw here, at registration, rather than
            // surfacing later as a failed lookup.
            var viewType = Type.GetType(viewTypeName, true);
            Register(viewModelType, viewType);
        }

        public void Register(Type viewModelType, Type viewType)
        {
            // The indexer replaces any earlier mapping for the same view model type instead of
            // throwing.
            _views[viewModelType] = viewType;
        }

        public void Unregister(Type viewModelType)
        {
            _views.TryRemove(viewModelType, out _);
        }

        public Type GetViewType(Type viewModelType)
        {
            // Each level checks its registration before its convention, so a derived type's
            // convention match wins over a base class's registration; the walk stops before
            // object.
            for (var type = viewModelType; type != null && type != typeof(object); type = type.BaseType)
            {
                if (_views.TryGetValue(type, out var registered))
                {
                    return registered;
                }
                var byConvention = FindByConvention(type);
                if (byConvention != null)
                {
                    return byConvention;
                }
            }
            return null;
        }

        private static Type FindByConvention(Type viewModelType)
        {
            var name = viewModelType.Name;
            // Generic type names carry an arity suffix, so "EditViewModel`1" is cut to
            // "EditViewModel" before the suffix test.
            var tick = name.IndexOf('`');
            if (tick >= 0)
            {
                name = name.Substring(0, tick);
            }
            if (!name.EndsWith("ViewModel", StringComparison.Ordinal))
            {
                return null;
            }
            // Dropping "Model" turns "CustomerViewModel" into "CustomerView".
            var viewName = name.Substring(0, name.Length - "Model".Length);
            var ns = viewModelType.Namespace ?? string.Empty;
            // For namespace "App.ViewModels" the candidates are "App.Views.CustomerView",
            // "App.ViewModels.CustomerView", "App.View.CustomerView" and
            // "App.ViewModels.CustomerView" again, which Distinct removes.
            var candidates = new[]
            {
                ReplaceLastSegment(ns, "ViewModels", "Views") + "." + viewName,
                ReplaceLastSegment(ns, "ViewModel", "View") + "." + viewName,
                ReplaceLastSegment(ns, "ViewModels", "View") + "." + viewName,
                ns + "." + viewName
            };
            var assembly = viewModelType.Assembly;
            // TrimStart handles an empty namespace, which would otherwise give ".CustomerView";
            // only types implementing IView in the view model's own assembly are accepted.
            return candidates.Distinct()
                             .Select(c => assembly.GetType(c.TrimStart('.'), false))
                             .FirstOrDefault(t => t != null && typeof(IView).IsAssignableFrom(t));
        }

        private static string ReplaceLastSegment(string ns, string from, string to)
        {
            // Only the last matching segment is replaced, so "A.ViewModels.B.ViewModels" becomes
            // "A.ViewModels.B.Views".
            var parts = ns.Split('.');
            for (var i = parts.Length - 1; i >= 0; i--)
            {
                if (parts[i] == from)
                {
                    parts[i] = to;
                    return string.Join(".", parts);
                }
            }
            return ns;
        }
    }

    /// <summary>Creates views.</summary>
    public interface IViewProvider
    {
        IView CreateView(Type viewType);
    }

    /// <summary>Creates a view by its parameterless constructor.</summary>
    public class DefaultViewProvider : IViewProvider
    {
        public IView CreateView(Type viewType)
        {
            if (viewType == null)
            {
                throw new ArgumentNullException(nameof(viewType));
            }
            // Throws if the type lacks a public parameterless constructor or does not implement
            // IView.
            return (IView)Activator.CreateInstance(viewType);
        }
    }
}
