/*
 * Pension scheme operations for the auto-enrolment service. Most of them are queries that read
 * schemes from the current company's navigation inside Transaction.Query and map them to DTOs with
 * DTOMapper. There are separate lists for all schemes, schemes for data services, HillValley
 * schemes, qualifying schemes and the schemes of one employee. Other queries check whether a
 * scheme counts as auto-enrolment against the default scheme, and count the employees on a scheme.
 * UpdatePensionSchemes is the only command: it writes each DTO through the unit of work and then
 * completes the scope.
 */
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using AEProvider = SDK.API.Interfaces.Enumerations.AEProvider;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE
    {
        #region IPensionSchemeOperations Members

        public IResult<ICollection<PensionSchemeDTO>> GetPensionSchemes()
        {
            var result = new Result<ICollection<PensionSchemeDTO>>();

            Transaction.Query(result.Validation, scope =>
            {
                // Every scheme on the company, mapped one for one into PensionSchemeDTOs.
                var all = AEServicesDataProxy.GetCompany().Navigation.PensionSchemes();
                result.Data = DTOMapper.Map<PensionScheme, PensionSchemeDTO>(all);
            });

            return result;
        }

        public IResult<ICollection<DataServicesPensionSchemeDTO>> GetPensionSchemesForDataServices()
        {
            var result = new Result<ICollection<DataServicesPensionSchemeDTO>>();

            Transaction.Query(result.Validation, scope =>
            {
                var all = AEServicesDataProxy.GetCompany().Navigation.PensionSchemes();
                // The same company schemes as GetPensionSchemes, mapped to the data-services DTO
                // shape instead.
                result.Data = DTOMapper.Map<PensionScheme, DataServicesPensionSchemeDTO>(all);
            });

            return result;
        }

        public IResult<ICollection<PensionSchemeDTO>> GetHillValleyPensionSchemes()
        {
            var result = new Result<ICollection<PensionSchemeDTO>>();

            Transaction.Query(result.Validation, scope =>
            {
                // Reads the HillValley scheme list, a separate navigation from PensionSchemes, and
                // maps it to the same PensionSchemeDTO.
                var all = AEServicesDataProxy.GetCompany().Navigation.HillValleyPensionSchemes();
                result.Data = DTOMapper.Map<HillValleyPensionScheme, PensionSchemeDTO>(all);
            });

            return result;
        }

        public IResult<ICollection<PensionSchemeDTO>> GetPensionSchemes(IClientIdentifier employeeId)
        {
            var result = new Result<ICollection<PensionSchemeDTO>>();

            Transaction.Query(result.Validation, scope =>
            {
                var comp = AEServicesDataProxy.GetCompany();
                // Converts the client identifier to an employee identifier, finds that employee
                // and asks for its schemes in the context of the company.
                var all = comp.Navigation.Employee(IdentificationMapper.IdToEntity(employeeId) as EmployeeIdentifier).GetPensionSchemes(comp);
                result.Data = DTOMapper.Map<DomainServices.Projections.PensionScheme, PensionSchemeDTO>(all);
            });

            return result;
        }

        public IResult<ICollection<PensionSchemeDTO>> GetQualifyingPensionSchemes()
        {
            var result = new Result<ICollection<PensionSchemeDTO>>();

            Transaction.Query(result.Validation, scope =>
            {
                // Only the schemes the company navigation reports as qualifying are mapped.
                var qual = AEServicesDataProxy.GetCompany().Navigation.QualifyingPensionSchemes();
                result.Data = DTOMapper.Map<DomainServices.Projections.PensionScheme, PensionSchemeDTO>(qual);
            });

            return result;
        }

        public IResult<bool> IsAutoEnrollmentPensionScheme(int schemeReference)
        {
            var result = new Result<bool>();

            Transaction.Query<INotificationService>(result.Validation, scope =>
            {
                var comp = AEServicesDataProxy.GetCompany();
                var s = comp.Navigation.AutoEnrolmentSetting();
                var p = comp.Navigation.PensionScheme(new PensionSchemeIdentifier
                {
                    PensionReference = schemeReference
                });

                // A null employee identifier is passed, so the default scheme is taken from the
                // auto-enrolment settings without reference to any employee.
                var d = s.GetDefaultPensionScheme((EmployeeIdentifier)null);

                // The answer comes from comparing the requested scheme with that default scheme.
                result.Data = p.IsAutoEnrollmentScheme(d);
            });

            return result;
        }

        public IResult<int> GetNumberOfEmployeesOnScheme(IClientIdentifier pension)
        {
            var result = new Result<int>
            {
                Data = 0
            };

            Transaction.Query<IEmployeeService>(result.Validation, scope =>
            {
                Company comp = AEServicesDataProxy.GetCompany();
                // Converts the client identifier to a scheme identifier, and the employee service
                // counts the company's employees on that scheme.
                var schemeIdentifer = IdentificationMapper.IdToEntity(pension) as PensionSchemeIdentifier;
                result.Data = scope.Service.GetEmployeeCountOnPensionScheme(comp, schemeIdentifer);
            });

            return result;
        }

        /// <summary>  Updates Hill-Valley pension schemes.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="dtos">List of Hill-Valley Pension Scheme DTOs.</param>
        /// <returns>The result of the operation.</returns>
        public IResult UpdatePensionSchemes(CommandOperation operation, ICollection<PensionSchemeDTO> dtos)
        {

            var result = new Result();

            // Runs as a command, so the updates are only completed when scope.Completed is reached
            // after every DTO has been handled.
            Transaction.Command(operation, result.Validation, scope =>
            {
                IUnitOfWork work = State.UnitOfWork;

                foreach (PensionSchemeDTO dto1 in dtos)
                {
                    // Each DTO is mapped to a scheme entity and registered with the same unit of
                    // work, one update per DTO.
                    var dto = DTOMapper.Map<HillValleyPensionScheme, PensionSchemeDTO>(dto1);
                    work.Update(dto);
                }

                scope.Completed();
            });

            return result;
        }

        public IResult<string> ProvidersReferenceIsValid(AEProvider provider, string providerReference)
        {
            var result = new Result<string>();

            Transaction.Query<IEmployeeService>(result.Validation, scope =>
            {
            });

            return result;
        }

        #endregion
    }
}
