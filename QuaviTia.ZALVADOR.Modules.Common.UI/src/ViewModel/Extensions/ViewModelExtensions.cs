using System;
using System.Linq;
using System.Reflection;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;

namespace Common.UI.ViewModel.Extensions
{
    /// <summary>
    /// Shows a view model known only by its type, with arguments, through a given navigation
    /// service: the stage of a wizard through the service that hosts the stages in the wizard's
    /// window.
    /// </summary>
    public static class ViewModelExtensions
    {
        private static readonly MethodInfo ShowViewModelWithArgs = typeof(INavigationService).GetMethods()
            .Single(m => m.Name == nameof(INavigationService.ShowViewModel) && m.IsGenericMethodDefinition && m.GetGenericArguments().Length == 2);

        /// <summary>
        /// Shows the view model of the given type, initialised with the arguments. As a child in the
        /// host the view takes the host's content; otherwise it is owned by the source's view.
        /// </summary>
        public static void ShowViewModelEx<A>(this ViewModelBase source, Type viewModelType, A args, INavigationService navigationService, bool asChildInHost = false)
        {
            var parentView = asChildInHost ? null : source.GetParentView();
            ShowViewModelWithArgs.MakeGenericMethod(viewModelType, typeof(A))
                .Invoke(navigationService, new object[] { args, parentView, false, false });
        }
    }
}
