using System.Collections.Generic;
using Druid.MVVM.WPF.ViewModel;

namespace Common.UI.Interfaces
{
    /*Used to register ViewModels, Views and Serices into the module*/
    public interface IModuleExtension
    {
        /// <summary>
        /// Registers this extension's view models, views and services into the shared locator.
        /// </summary>
        void InitialiseContainer(IViewModelLocator container);

        /// <summary>
        /// XAML resource dictionaries to merge when the module loads.
        /// </summary>
        IEnumerable<string> ResourceDictionaryPaths { get; }

        IEnumerable<ILauncherCommand> Commands { get;  }

        void Closedown();
		
		void Started();
	}
}
