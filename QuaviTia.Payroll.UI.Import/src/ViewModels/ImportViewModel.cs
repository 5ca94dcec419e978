using Prism.Events;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Import.Processors;

namespace QuaviTia.Payroll.UI.Import.ViewModels
{
    /// <summary>
    /// The import screen: the HR import screen's view model (the starters, or with navigation mode
    /// "leavers" the leavers, that the import cache holds beside the payroll's employees, imported
    /// or rejected as selected) over this screen's import processors, which also send the imported
    /// starters to the online service, watermark them and take them out of the import cache.
    /// </summary>
    public class ImportViewModel : Employees.HR.ViewModels.ImportViewModel
    {
        public ImportViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
        }

        protected override IImportProcessor CreateProcessor(string mode)
        {
            return mode == "leavers" ? (IImportProcessor)new ImportLeaversProcessor() : new ImportStartersProcessor();
        }
    }
}
