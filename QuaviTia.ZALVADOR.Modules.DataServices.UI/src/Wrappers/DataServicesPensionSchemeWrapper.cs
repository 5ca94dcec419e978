using Autoenrolment.AppServices.Interfaces.DTOs;
using DataServices.UI.Helpers;
using PensionProviders.AppServices.Interfaces.Providers;

namespace DataServices.UI.Wrappers
{
    /// <summary>
    /// A pension scheme held by the provider (PDX), as it is matched with, and synced to, a payroll
    /// pension scheme.
    /// </summary>
    public class DataServicesPensionSchemeWrapper : PensionSchemeWrapper<DataServicesPensionSchemeDTO>
    {
        private bool _selectedForSync;
        private bool _employerContributionMismatch;
        private bool _employeeContributionMismatch;

        public DataServicesPensionSchemeWrapper(DataServicesPensionSchemeDTO dto, string provider, string payrollPensionDescription, bool selectedForSync = false)
            : base(dto)
        {
            Provider = provider;
            PayrollPensionDescription = payrollPensionDescription;
            _selectedForSync = selectedForSync;
        }

        /// <summary>The description of the payroll scheme this provider scheme is matched with.</summary>
        public string PayrollPensionDescription { get; set; }

        /// <summary>Whether this is the scheme synced (the main one) among those matched with a payroll scheme.</summary>
        public bool SelectedForSync
        {
            get => _selectedForSync;
            set => Set(() => SelectedForSync, ref _selectedForSync, value);
        }

        /// <summary>The provider's employer contribution differs from the payroll scheme's.</summary>
        public bool EmployerContributionMismatch
        {
            get => _employerContributionMismatch;
            set => Set(() => EmployerContributionMismatch, ref _employerContributionMismatch, value);
        }

        /// <summary>The provider's employee contribution differs from the payroll scheme's.</summary>
        public bool EmployeeContributionMismatch
        {
            get => _employeeContributionMismatch;
            set => Set(() => EmployeeContributionMismatch, ref _employeeContributionMismatch, value);
        }

        /// <summary>Writes this scheme's values into another DTO.</summary>
        public void CopyValues(DataServicesPensionSchemeDTO dto)
        {
            Save(dto);
        }

        public static class Factory
        {
            /// <summary>The wrapper of a scheme as the provider sends it.</summary>
            public static DataServicesPensionSchemeWrapper CreateFromPDXScheme(PDXSchemeDTO scheme)
            {
                return new DataServicesPensionSchemeWrapper(DtoMapHelper.MapDto(scheme), scheme.Provider, scheme.PayrollPensionDescription, scheme.Primary);
            }
        }
    }
}
