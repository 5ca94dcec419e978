/*
 * Holds a display name, set from the initialisation argument only when that argument is a string;
 * otherwise Name stays unchanged.
 */
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
namespace AE.HillValley.ViewModels
{
    public class NyiViewModel : ViewModelBase
    {
        public string Name { get; set; }

        public override void Initialise<A>(IView view, A args)
        {
            base.Initialise(view, args);
            if (args is string)
            {
                Name = args as string;
            }
        }
    }
}
