using System.Collections.ObjectModel;
using System.Linq;
using Common.UI.Reporting;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using PensionProviders.AppServices.Interfaces;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

namespace DataServices.UI.Wrappers
{
    /// <summary>
    /// One export to a provider as the export tabs list it: its state and the previews (one per
    /// file or submission) it is made of.
    /// </summary>
    public class ExportStatusWrapper : SelectableWrapperBase<ExportStatusDTO>
    {
        private bool _isExpanded = true;

        public ExportStatusWrapper(ExportStatusDTO dto, IViewModel parent, IAppServiceProviders ps, SingleWindowNavigationService lns,
            DriveInfoDTO connection, Autoenrolment.AppServices.Interfaces.IAppServiceAE ae, IViewModelLocator vml, IDialogService ds, IReportHelperService rhs)
            : base(dto)
        {
            PreviewWrappers = new ObservableCollection<PreviewWrapper>(
                (dto.PreviewDatas ?? new PreviewResultDTO[0]).Select(p => new PreviewWrapper(p, parent, ps, lns, connection, ae, vml, rhs, this, ds)));
        }

        public PreviewResultDTO[] PreviewDatas { get; set; }

        public ProviderDTO Provider { get; set; }

        public ImportExportStateType State { get; set; }

        public ImportExportRequestType RequestType { get; set; }

        public ObservableCollection<PreviewWrapper> PreviewWrappers { get; }

        /// <summary>Whether the export's previews are shown (open) in the list.</summary>
        public bool IsExpanded
        {
            get => _isExpanded;
            set => Set(() => IsExpanded, ref _isExpanded, value);
        }
    }
}
