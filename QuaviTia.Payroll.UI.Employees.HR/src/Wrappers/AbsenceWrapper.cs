using Prism.Mvvm;
using QuaviTia.Payroll.Employees.HR.Presentation;

namespace QuaviTia.Payroll.UI.Employees.HR.Wrappers
{
    /// <summary>
    /// A row of the absence notifications grid: the absence with whether it is selected and
    /// whether the user has marked it actioned (as it was stored, to begin with).
    /// </summary>
    public class AbsenceWrapper : BindableBase
    {
        private bool _isSelected;
        private bool _isActioned;

        public AbsenceWrapper(BindableAbsenceDto dto)
        {
            Dto = dto;
            _isActioned = dto?.Absence?.Actioned ?? false;
        }

        public BindableAbsenceDto Dto { get; }

        public PayrollEmployeeAbsenceDto Absence => Dto?.Absence;

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        public bool IsActioned
        {
            get => _isActioned;
            set => SetProperty(ref _isActioned, value);
        }
    }

    /// <summary>
    /// An absence of a payroll employee, as the absence notifications grid binds it.
    /// </summary>
    public class BindableAbsenceDto : BindableBase
    {
        private PayrollEmployeeAbsenceDto _absence;

        public PayrollEmployeeAbsenceDto Absence
        {
            get => _absence;
            set => SetProperty(ref _absence, value);
        }
    }
}
