using Prism.Ioc;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Import.Views;

namespace QuaviTia.Payroll.UI.Import
{
    /// <summary>
    /// The import screens the landing screen navigates to (starters and leavers, absences) and the
    /// dialogs they show.
    /// </summary>
    public class ImportModule : ISageModule
    {
        public ISageModule[] DependentModules { get; set; } = new ISageModule[] { };

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<ImportView>(ViewKeys.View_Landing_ImportView);
            containerRegistry.RegisterForNavigation<ImportAbsenceView>(ViewKeys.View_Landing_ImportAbsenceView);
            containerRegistry.RegisterDialog<AdditionalAbsencesFilterView>();
            containerRegistry.RegisterDialog<ImportAbsenceResultsView>();
        }
    }
}
