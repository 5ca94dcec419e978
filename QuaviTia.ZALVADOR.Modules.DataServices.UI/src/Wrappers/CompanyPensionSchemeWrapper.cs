/*
 * Wraps a payroll pension scheme DTO and adds four observable flags that record how a provider
 * scheme compares with it. Each flag setter uses the MvvmLight Set, which raises PropertyChanged
 * only when the value actually changes. CopyValues hands the given DTO to the base Save, which
 * writes this scheme's values into it.
 */
using Autoenrolment.AppServices.Interfaces.DTOs;
using DataServices.UI.ViewModels;

namespace DataServices.UI.Wrappers
{
    /// <summary>A payroll (company) pension scheme, as provider schemes are matched with it.</summary>
    public class CompanyPensionSchemeWrapper : PensionSchemeWrapper<DataServicesPensionSchemeDTO>
    {
        /// <summary>
        /// This stays NoDataSpecified until a comparison assigns a result.
        /// </summary>
        private StatusEnum _schemesMatch = StatusEnum.NoDataSpecified;
        private bool _selectedForSync;
        private bool _employerContributionMismatch;
        private bool _employeeContributionMismatch;

        public CompanyPensionSchemeWrapper(DataServicesPensionSchemeDTO dto) : base(dto)
        {
        }

        /// <summary>Whether the selected provider scheme's settings match this scheme's.</summary>
        public StatusEnum SchemesMatch
        {
            get => _schemesMatch;
            set => Set(() => SchemesMatch, ref _schemesMatch, value);
        }

        public bool SelectedForSync
        {
            get => _selectedForSync;
            set => Set(() => SelectedForSync, ref _selectedForSync, value);
        }

        public bool EmployerContributionMismatch
        {
            get => _employerContributionMismatch;
            set => Set(() => EmployerContributionMismatch, ref _employerContributionMismatch, value);
        }

        public bool EmployeeContributionMismatch
        {
            get => _employeeContributionMismatch;
            set => Set(() => EmployeeContributionMismatch, ref _employeeContributionMismatch, value);
        }

        /// <summary>Writes this scheme's values into another DTO.</summary>
        public void CopyValues(DataServicesPensionSchemeDTO dto)
        {
            // The target DTO is written to, and this wrapper's own DTO is not replaced.
            Save(dto);
        }
    }
}
