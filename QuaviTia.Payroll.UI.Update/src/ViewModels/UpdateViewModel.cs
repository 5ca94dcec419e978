using System.Collections.Generic;
using System.Threading.Tasks;
using Prism.Events;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.Presentation;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.UI.Update.ViewModels
{
    /// <summary>
    /// The employee updates screen: the HR updates screen's view model (the updates the import
    /// cache holds for the payroll's employees; the selected ones that may be taken are imported
    /// into the payroll, or rejected, and the screen is told when that is done) over the update
    /// employees controller of the employees presentation in place of the HR one.
    /// </summary>
    public class UpdateViewModel : Employees.HR.ViewModels.UpdateViewModel
    {
        public UpdateViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
        }

        protected override IResult<IList<CombinedEmployeeDto>> GetUpdates(IPayrollApi api)
        {
            return api.GetController<IUpdateEmployeesController>().Get();
        }

        protected override Task<IResult<IList<int>>> ImportUpdatesAsync(IPayrollApi api, string authenticationToken, IList<PersonDto> updates)
        {
            return api.GetController<IUpdateEmployeesController>().ImportEmployeeUpdatesToPayrollAsync(authenticationToken, updates);
        }

        protected override Task<IResult<IList<int>>> RejectUpdatesAsync(IPayrollApi api, string authenticationToken, IList<PersonDto> updates)
        {
            return api.GetController<IUpdateEmployeesController>().RejectEmployeeUpdatesToPayrollAsync(authenticationToken, updates);
        }
    }
}
