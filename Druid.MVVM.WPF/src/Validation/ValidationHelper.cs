using Druid.MVVM.WPF.ViewModel;

namespace Druid.MVVM.WPF.Validation
{
    public static class ValidationHelper
    {
        /// <summary>Forgets the view model's recorded errors (see ViewModelBase.ClearValidationErrors).</summary>
        public static void ClearValidationErrors(ViewModelBase viewModel)
        {
            viewModel?.ClearValidationErrors();
        }
    }
}
