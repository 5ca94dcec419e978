using Prism.Mvvm;
using QuaviTia.Payroll.Employees.HR.Presentation;

namespace QuaviTia.Payroll.UI.Employees.HR.Wrappers
{
    /// <summary>
    /// A row of the historical payslips employee selection: the employee and whether the row is
    /// selected for upload.
    /// </summary>
    public class HistoricalPayslipsEmployeeWrapper : BindableBase
    {
        private bool _isSelected;

        public HistoricalPayslipsEmployeeWrapper(HistoricalPayslipsEmployeeDTO dto)
        {
            Employee = dto;
        }

        public HistoricalPayslipsEmployeeDTO Employee { get; }

        public int Reference => Employee.Reference;

        public string WorksNumber => Employee.WorksNumber;

        public string Surname => Employee.Surname;

        public string Forename => Employee.Forename;

        public string Department => Employee.Department;

        public string CostCentre => Employee.CostCentre;

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
