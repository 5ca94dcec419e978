/*
 * Uploads starters to the employee self-service web service for the session's company. For each
 * person it first inserts the employment, built by mapping the person to an EssPersonDto, and only
 * when that insert succeeds does it send the services listed on the person's first employment. A
 * failure at either step adds the service's messages plus an UploadInfo with the person's details
 * and Result false, and the loop carries on with the next person. The company's welcome-email
 * suppression setting is read once and applied to both calls.
 */
using AutoMapper;
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Shared.Domain;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    using QuaviTia.Services.WebServices.Interfaces.Enums;

    public class UploadStartersToServiceHandler : IRequestHandler<UploadStartersToServiceRequest, UploadStartersToServiceResponse>
    {
        private readonly IMapper _mapper;
        private readonly ISessionSettings _sessionSettings;
        private readonly GetCompanyDetailsQuery _companyDetailsQuery;
        private readonly IEssEmploymentOperations _essEmploymentOps;
        private readonly IEssEmploymentServiceOperations _essEmploymentServiceOps;

        public UploadStartersToServiceHandler(
            IMapper mapper,
            ISessionSettings sessionSettings,
            GetCompanyDetailsQuery companyDetailsQuery,
            IEssEmploymentOperations essEmploymentOps,
            IEssEmploymentServiceOperations essEmploymentServiceOps)
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
            _companyDetailsQuery = companyDetailsQuery;
            _essEmploymentOps = essEmploymentOps;
            _essEmploymentServiceOps = essEmploymentServiceOps;
        }

        public async Task<UploadStartersToServiceResponse> Handle(UploadStartersToServiceRequest request, CancellationToken cancellationToken)
        {
            var response = new UploadStartersToServiceResponse();
            try
            {
                IList<Person> starters = request.Starters;
                if (starters.Any())
                {
                    // True only when the company details query and its result are both present and
                    // the setup status is Suppress; otherwise emails are not suppressed.
                    var suppressEmails = _companyDetailsQuery?.Execute()?.SageHrSetupStatus == SageHrSetupStatus.Suppress;
                    foreach (var item in starters)
                    {
                        // AfterMap sets the suppression flag on the mapped DTO after AutoMapper's
                        // own mapping, so a value the mapping profile writes to that property is
                        // overwritten.
                        var job = _essEmploymentOps.InsertEmployment(
                            _mapper.Map<Person, EssPersonDto>(item,
                                opt => opt.AfterMap((src, dest) => dest.SuppressEssWelcomeEmails = suppressEmails)),
                            _sessionSettings.CompanyId,
                            request.AuthenticationToken);
                        if (!job.Succeeded)
                        {
                            response.Messages.AddRange(job.Messages);
                            // StartDate comes from the first employment and is null when the
                            // person has none.
                            response.Data.Add(new UploadInfo() { Employee = new EmployeeInfo { DOB = item.DateOfBirth, FirstName = item.Forename, LastName = item.Surname, NiNumber = item.NiNumber, StartDate = item.Employments?.FirstOrDefault()?.StartDate }, Result = false });
                        }
                        else
                        {
                            var employeeToImport = GetEmploymentServiceToImport(item, suppressEmails);
                            // No services call is made when the person has no employment or an
                            // empty services list, and in that case this person does not set
                            // Succeeded.
                            if (employeeToImport != null && employeeToImport.HasServices != null && employeeToImport.HasServices.Any())
                            {
                                var serviceJob = _essEmploymentServiceOps.AddServicesToEmployees(employeeToImport, _sessionSettings.CompanyId, request.AuthenticationToken);
                                if (!serviceJob.Succeeded)
                                {
                                    response.Messages.AddRange(serviceJob.Messages);
                                    response.Data.Add(new UploadInfo() { Employee = new EmployeeInfo { DOB = item.DateOfBirth, FirstName = item.Forename, LastName = item.Surname, NiNumber = item.NiNumber, StartDate = item.Employments?.FirstOrDefault()?.StartDate }, Result = false });
                                }
                                else
                                {
                                    // Succeeded is only ever set true here, so one person whose
                                    // services upload succeeds makes the response succeed even if
                                    // others failed; the Data entries with Result false show which
                                    // people failed.
                                    response.Succeeded = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An empty list is reported as a failure; a null list makes Any throw, which
                    // the catch below reports with the exception's message.
                    response.Succeeded = false;
                    response.Messages.Add("No Starters found.");
                }
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }
            return response;
        }

        internal EssEmploymentServiceDto GetEmploymentServiceToImport(Person importedEmployee, bool suppressEmail)
        {
            // Only the first employment is used; a null person or employment list also gives null.
            var employment = importedEmployee?.Employments?.FirstOrDefault();
            if (employment == null)
            {
                return null;
            }
            // The person's Guid is sent in its string form to identify the employee for the
            // services call.
            return new EssEmploymentServiceDto()
            {
                Id = importedEmployee.Id.ToString(),
                SuppressEssWelcomeEmail = suppressEmail,
                HasServices = GetEssServicesEnumList(employment.HasServices)
            };
        }

        public static List<Services> GetEssServicesEnumList(ICollection<ServiceType> servicesList)
        {
            var res = new List<Services>();
            // Throws when servicesList is null; otherwise order and duplicates are kept, one
            // Services value per entry.
            if (!servicesList.Any())
                return res;

            foreach (var item in servicesList)
            {
                res.Add(MapToEssHasServices(item));
            }
            return res;
        }

        private static Services MapToEssHasServices(ServiceType service)
        {
            switch (service)
            {
                case ServiceType.EssPension:
                    return Services.Pension;
                case ServiceType.SageHrSelfService:
                    return Services.SageHRSSO;
                case ServiceType.PrimaryAssisted:
                    return Services.PrimaryAssisted;
                case ServiceType.PrimarySsp:
                    return Services.SSP;
                case ServiceType.PrimarySmp:
                    return Services.SMP;
                case ServiceType.PrimarySap:
                    return Services.SAP;
                // Any ServiceType not matched above is sent as Pension.
                default:
                    return Services.Pension;
            }
        }
    }
}
