using System;
using Prism.Mvvm;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// A row of the employee details grid: one property of the payroll employee beside the same
    /// property of the cached employee.
    /// </summary>
    public class SelectedEmployeeProperty : BindableBase
    {
        private object _cacheValue;

        /// <summary>The property's path on the person, e.g. "Employments[0].EndDate".</summary>
        public string PropertyName { get; set; }

        public Type PropertyType { get; set; }

        public object PayrollValue { get; set; }

        public object CacheValue
        {
            get => _cacheValue;
            set => SetProperty(ref _cacheValue, value);
        }
    }
}
