using GARRADEX.AppServices.Interfaces.DTOs;
using GARRADEX.DomainServices;
using SDK.AppServices;
using SDK.DomainServices;
using System.Collections.Generic;
using System.Linq;

namespace GARRADEX.AppServices
{
    /// <summary>
    /// Maps for Employee. 
    /// </summary>
    public class EmployeeDataMapper : IEmployeeDataMapper
    {
        private readonly IDTOMapper _dtoMapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeDataMapper"/> class.
        /// </summary>
        /// <param name="dtoMapper">DTO mapper</param>
        public EmployeeDataMapper(IDTOMapper dtoMapper)
        {
            _dtoMapper = dtoMapper;
        }

        /// <summary>
        /// Map from domain to DTO.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <returns>
        /// A EmployeeDTO containing the data
        /// </returns>
        public EmployeeDTO Map(Employee employee)
        {
            var employeeDTO = _dtoMapper.Map<Employee, EmployeeDTO>(employee);

            // Contributions shown here exclude APC, which is reported separately. Example: 100 +
            // 20 - 15 - 5 gives 100.
            employeeDTO.EmployeeContribution = employee.PeriodEmployeePensionContribution
                                             + employee.PeriodEmployeePensionContributionAdv
                                             - employee.PeriodEmployeeAPCAmount
                                             - employee.PeriodEmployeeAPCAmountAdv;

            employeeDTO.EmployerContribution = employee.PeriodEmployerPensionContribution
                                             + employee.PeriodEmployerPensionContributionAdv
                                             - employee.PeriodEmployerAPCAmount
                                             - employee.PeriodEmployerAPCAmountAdv;

            // APC sums both parties' period and advance amounts, so the three figures together
            // account for every amount taken away above.
            employeeDTO.APC = employee.PeriodEmployeeAPCAmount
                            + employee.PeriodEmployeeAPCAmountAdv
                            + employee.PeriodEmployerAPCAmount
                            + employee.PeriodEmployerAPCAmountAdv;


            return employeeDTO;
        }

        /// <summary>
        /// Map from DTO to Domain.
        /// </summary>
        /// <param name="employeeDTO">The employee DTO</param>
        /// <param name="context">The entity context</param>
        /// <returns>
        /// A Employee containing the data
        /// </returns>
        public Employee Map(EmployeeDTO employeeDTO, ICommonContext context = null)
        {
            // The reverse mapping leaves the contribution and APC totals alone, and only a
            // supplied context gives the employee a navigation to load related data.
            Employee employee = _dtoMapper.Map<Employee, EmployeeDTO>(employeeDTO);

            if (context != null)
            {
                employee.Navigation = new EmployeeNavigation(new AppServices.DataProxies.EmployeeNavigationDataProxy(context), employee);
            }

            return employee;
        }
        /// <summary>
        /// Map from domain to DTO.
        /// </summary>
        /// <param name="garradexData">The model.</param>
        /// <param name="tiers">List of all pension tiers.</param>
        /// <returns>A GARRADEXEmployeeDTO containing the data</returns>
        public GARRADEXEmployeeDTO Map(EmployeeGARRADEXData garradexData, ICollection<PensionTier> tiers)
        {
            var garraDexEmployeeDTO = _dtoMapper.Map<EmployeeGARRADEXData, GARRADEXEmployeeDTO>(garradexData);

            // A tier matches only when both the number and the contribution basis agree. Tiers on
            // another basis that share the number are ignored, and the first match wins if there
            // are duplicates.
            PensionTier tierForCurrentTierIndex = tiers
                .FirstOrDefault(t => t.TierNumber == garradexData.CurrentTierIndex && t.ContributionBasedOn == garradexData.ContributionBasedOn);

            PensionTier tierForGARRADEXCalculatedTierNumber = tiers
                .FirstOrDefault(t => t.TierNumber == garradexData.GARRADEXCalculatedTierNumber && t.ContributionBasedOn == garradexData.ContributionBasedOn);

            PensionTier tierForPayrollCalculatedTierNumber = tiers
                .FirstOrDefault(t => t.TierNumber == garradexData.PayrollCalculatedTierNumber && t.ContributionBasedOn == garradexData.ContributionBasedOn);

            // When no tier matches, the DTO keeps a null tier rather than a default.
            garraDexEmployeeDTO.CurrentTier = tierForCurrentTierIndex == null ? null : _dtoMapper.Map<PensionTier, PensionTierDTO>(tierForCurrentTierIndex);
            garraDexEmployeeDTO.GARRADEXCalculatedTier = tierForGARRADEXCalculatedTierNumber == null ? null : _dtoMapper.Map<PensionTier, PensionTierDTO>(tierForGARRADEXCalculatedTierNumber);
            garraDexEmployeeDTO.PayrollCalculatedTier = tierForPayrollCalculatedTierNumber == null ? null : _dtoMapper.Map<PensionTier, PensionTierDTO>(tierForPayrollCalculatedTierNumber);

            return garraDexEmployeeDTO;
        }

        /// <summary>
        /// Map from DTO to domain.
        /// </summary>
        /// <param name="garradexEmployeeDataDTO">The GARRADEXEmployeeDTO model.</param>
        /// <returns>A EmployeeGARRADEXData containing the data</returns>
        public EmployeeGARRADEXData Map(GARRADEXEmployeeDTO garradexEmployeeDataDTO)
        {
            var model = _dtoMapper.Map<EmployeeGARRADEXData, GARRADEXEmployeeDTO>(garradexEmployeeDataDTO);

            // A missing current tier is stored as tier 0, so the index is never left unset.
            model.CurrentTierIndex = garradexEmployeeDataDTO.CurrentTier?.TierNumber ?? 0;

            return model;
        }
    }
}
