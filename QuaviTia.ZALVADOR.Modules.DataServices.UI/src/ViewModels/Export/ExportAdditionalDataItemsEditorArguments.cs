using DataServices.UI.Wrappers;
using PensionProviders.AppServices.Interfaces;

namespace DataServices.UI.ViewModels.Export
{
    /// <summary>The provider and the headers of its additional data items to edit.</summary>
    public class ExportAdditionalDataItemsEditorArguments
    {
        public ProviderWrapper Provider { get; set; }

        public HeaderDTO[] Headers { get; set; }
    }
}
