using System;
using System.Linq;
using System.Reflection;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;

namespace Common.UI.ViewModel.Extensions
{
    public static class ViewModelExtensions
    {
        private static readonly MethodInfo ShowWithArgs = typeof(INavigationService).GetMethods()
            .Single(m => m.Name == nameof(INavigationService.ShowViewModel) && m.IsGenericMethodDefinition && m.GetGenericArguments().Length == 2);

        /// <summary>
        /// Shows the view model of the given type (known only at run time) with its arguments through
        /// the navigation service. As a child in the host it is shown modally, owned by the calling
        /// view model's view (a single-window service puts it in its host); otherwise on its own.
        /// </summary>
        public static void ShowViewModelEx<A>(this IViewModel viewModel, Type viewModelType, A args, INavigationService navigationService, bool asChildInHost = false)
        {
            if (viewModelType == null)
            {
                throw new ArgumentNullException(nameof(viewModelType));
            }
            IView parentView = asChildInHost ? viewModel.View : null;
            try
            {
                ShowWithArgs.MakeGenericMethod(viewModelType, typeof(A))
                    .Invoke(navigationService, new object[] { args, parentView, asChildInHost, false });
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                throw new InvalidOperationException($"{viewModelType.Name} could not be shown.", ex.InnerException);
            }
        }
    }
}
