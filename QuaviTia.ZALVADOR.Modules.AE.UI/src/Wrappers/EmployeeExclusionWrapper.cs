/*
 * Wraps an employee exclusion record as a selectable row with name fields and an exclusion reason.
 * Only ExclusionReason goes through Set and is marked for method validation; the other properties
 * are plain auto-properties.
 */
using System.Linq.Expressions;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Validation;
using SDK.API.Interfaces.Enumerations;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

namespace AE.UI.Wrappers
{
    public class EmployeeExclusionWrapper : SelectableWrapperBase<EmployeeExclusionDTO>
    {
        public EmployeeExclusionWrapper(EmployeeExclusionDTO employeeDTO) : base(employeeDTO) { }

        public int Reference { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public string NINumber { get; set; }

        private ExclusionReason _exclusionReason;

        [MethodValidation]
        public ExclusionReason ExclusionReason
        {
            get { return _exclusionReason; }
            set { Set(() => ExclusionReason, ref _exclusionReason, value); }
        }

        /// <summary>
        /// For Forename "Jo" and Surname "Lee", FullName gives "Jo Lee" and SurnameFirstName gives
        /// "Lee, Jo".
        /// </summary>
        public string FullName => $"{Forename} {Surname}";
        public string SurnameFirstName => $"{Surname}, {Forename}";
    }
}
