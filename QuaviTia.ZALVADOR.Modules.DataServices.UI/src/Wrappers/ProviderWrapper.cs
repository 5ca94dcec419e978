using Druid.MVVM.WPF.Wrappers;
using PensionProviders.AppServices.Interfaces;

namespace DataServices.UI.Wrappers
{
    /// <summary>A pension provider by its name and the name shown for it.</summary>
    public class ProviderWrapper : WrapperBase<ProviderDTO>
    {
        public ProviderWrapper(ProviderDTO dto) : base(dto)
        {
        }

        public string name { get; set; }

        public string friendlyName { get; set; }
    }
}
