using System.Collections.Generic;
using Common.UI.Interfaces;
using DataServices.UI.ViewModels;
using DataServices.UI.ViewModels.Export;
using DataServices.UI.ViewModels.Import;
using Druid.MVVM.WPF.ViewModel;

namespace DataServices
{
    /// <summary>
    /// The Data Services (pension provider exchange, PDX) screens as an extension of the host
    /// module: it registers their view models, whose views the view lookup finds by name, and the
    /// strings they show. The host opens them (import of provider updates, PDX set-up and scheme
    /// sync from the settings); the extension has no launch commands of its own.
    /// </summary>
    public class DataServicesModule : IModuleExtension
    {
        private static readonly List<ILauncherCommand> NoCommands = new List<ILauncherCommand>();

        public void InitialiseContainer(IViewModelLocator container)
        {
            container.Register<ImportDashboardViewModel>();
            container.Register<ImportDataTabViewModel>();
            container.Register<ImportHistoryTabViewModel>();
            container.Register<SchemeUpdateTabViewModel>();
            container.Register<SchemeSyncTabViewModel>();
            container.Register<SchemeSyncReviewViewModel>();

            container.Register<ExportDashboardViewModel>();
            container.Register<ExportSendTabViewModel>();
            container.Register<ExportConfirmTabViewModel>();
            container.Register<ExportErrorsTabViewModel>();
            container.Register<ExportHistoryTabViewModel>();
            container.Register<ExportAESUTabViewModel>();
            container.Register<ExportAdditionalDataItemsEditorViewModel>();
            container.Register<ConstraintViewModel>();
            container.Register<PrintSummaryViewModel>();
            container.Register<AESUViewModel>();

            container.Register<SetupPDXMainViewModel>();
            container.Register<SyncSchemesMainViewModel>();
            container.Register<SyncSchemesViewModel>();
            container.Register<SyncSchemesReviewViewModel>();

            container.Register<BackupViewModel>();
            container.Register<MarkSentBackupViewModel>();
        }

        public IEnumerable<string> ResourceDictionaryPaths
        {
            get
            {
                return new List<string>
                {
                    "pack://application:,,,/QuaviTia.ZALVADOR.Modules.DataServices.UI;component/Resources/Resources.xaml"
                };
            }
        }

        public IEnumerable<ILauncherCommand> Commands => StaticCommands;

        /// <summary>The extension's launch commands, which the host adds to its own: none.</summary>
        public static IEnumerable<ILauncherCommand> StaticCommands => NoCommands;

        public void Closedown()
        {
        }

        public void Started()
        {
        }
    }
}
