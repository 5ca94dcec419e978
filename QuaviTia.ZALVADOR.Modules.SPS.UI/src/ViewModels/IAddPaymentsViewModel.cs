namespace SPS.UI.ViewModels
{
    using Druid.MVVM.WPF.ViewModel;

    /// <summary>
    /// A page of the add payments window (the payees, then their payments).
    /// </summary>
    public interface IAddPaymentsViewModel : IViewModel
    {
    }
}
