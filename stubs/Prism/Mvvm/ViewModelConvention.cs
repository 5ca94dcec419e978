// Stand-in for Prism (Prism.Mvvm; not served here): giving a view created for navigation or a
// dialog its view model by the naming convention the screens follow
// (...Views.ImportView -> ...ViewModels.ImportViewModel, in the view's assembly), or the one
// registered for the view.
using System;
using System.Collections.Concurrent;
using System.Windows;
using Prism.Ioc;

namespace Prism.Mvvm
{
    internal static class ViewModelConvention
    {
        /// <summary>View model types registered for view types (RegisterDialog&lt;TView, TViewModel&gt;).</summary>
        internal static readonly ConcurrentDictionary<Type, Type> ViewModels = new ConcurrentDictionary<Type, Type>();

        /// <summary>Sets the DataContext of a view that has none to its view model resolved from the container.</summary>
        public static void AutoWire(object view, IContainerProvider container)
        {
            if (!(view is FrameworkElement element) || element.DataContext != null)
                return;
            var viewModelType = FindViewModelType(view.GetType());
            if (viewModelType != null)
                element.DataContext = container.Resolve(viewModelType);
        }

        public static Type FindViewModelType(Type viewType)
        {
            if (ViewModels.TryGetValue(viewType, out var registered))
                return registered;
            var name = viewType.FullName.Replace(".Views.", ".ViewModels.");
            name += name.EndsWith("View", StringComparison.Ordinal) ? "Model" : "ViewModel";
            return viewType.Assembly.GetType(name);
        }
    }
}
