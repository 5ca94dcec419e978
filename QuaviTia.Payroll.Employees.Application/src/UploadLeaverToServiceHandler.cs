/*
 * Sends one person's record to an employment service by trying an update first and falling back to
 * an insert when the update fails. Handle checks the request, works out whether welcome emails
 * should be suppressed from the company's setup status, and delegates to UpdateOrInsertEmployee.
 * That method maps the Person to an EssPersonDto through AutoMapper and records details of a
 * failed insert on the response. The response starts with Succeeded false, so any path that does
 * not set it true reports failure. Two further helpers build a service DTO and convert
 * service-type collections to the service's enum.
 */
using AutoMapper;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Shared.Domain;
using QuaviTia.Services.WebServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class UploadLeaverToServiceHandler : IRequestHandler<UploadLeaverToServiceRequest, UploadLeaverToServiceResponse>
    {
        private readonly IMapper _mapper;
        private readonly ISessionSettings _sessionSettings;
        private readonly GetCompanyDetailsQuery _companyDetailsQuery;
        /// <summary>
        /// The update and insert calls both go through this dependency.
        /// </summary>
        private readonly IEssEmploymentOperations _essEmploymentOps;

        public UploadLeaverToServiceHandler(IMapper mapper, ISessionSettings sessionSettings, GetCompanyDetailsQuery companyDetailsQuery,
            IEssEmploymentOperations essEmploymentOps)
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
            _companyDetailsQuery = companyDetailsQuery;
            _essEmploymentOps = essEmploymentOps;
        }

        public async Task<UploadLeaverToServiceResponse> Handle(UploadLeaverToServiceRequest request, CancellationToken cancellationToken)
        {
            UploadLeaverToServiceResponse response = new UploadLeaverToServiceResponse
            {
                Succeeded = false
            };
            try
            {
                if (request.Leaver != null)
                {
                    // Null-conditional access means a missing query or missing company details
                    // gives false, so emails are not suppressed.
                    bool suppressEmail = _companyDetailsQuery?.Execute()?.SageHrSetupStatus == SageHrSetupStatus.PayrollSetupCompleteAndShowSageHr;

                    // A false result has already put the messages and Data on the response, so
                    // only the success case needs handling here.
                    if (UpdateOrInsertEmployee(request.Leaver, suppressEmail, response, request.AuthenticationToken))
                    {
                        response.Succeeded = true;
                    }
                }
                else
                {
                    response.Succeeded = false;
                    // A null leaver never reaches the service.
                    response.Messages.Add("No Employee found.");
                }
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Only the top-level exception message is recorded.
                response.Messages.Add(ex.Message);
            }

            return response;
        }

        /// <summary>
        /// Returns true when either the update or the fallback insert succeeds. Messages from a
        /// failed update are not kept; only a failed insert writes messages and Data.
        /// </summary>
        internal bool UpdateOrInsertEmployee(Person employee, bool suppressEmails, UploadLeaverToServiceResponse response,
            string authenticationToken)
        {
            // AfterMap sets SuppressEssWelcomeEmails on the mapped DTO, overriding whatever the
            // mapping produced for it.
            IResult result = _essEmploymentOps.UpdateEmployment(_mapper.Map<Person, Services.WebServices.Interfaces.Dto.EssPersonDto>(employee, opt =>
            {
                opt.AfterMap((src, dest) =>
                {
                    dest.SuppressEssWelcomeEmails = suppressEmails;
                });
            }), _sessionSettings.CompanyId, authenticationToken);

            if (!result.Succeeded)
            { 
                // The person is mapped again for the insert, with the same suppress-email
                // override.
                IResult<Services.WebServices.Interfaces.Enums.EssResultType> insertResult = _essEmploymentOps.InsertEmployment(_mapper.Map<Person, Services.WebServices.Interfaces.Dto.EssPersonDto>(employee, opt =>
                {
                    opt.AfterMap((src, dest) =>
                    {
                        dest.SuppressEssWelcomeEmails = suppressEmails;
                    });
                }), _sessionSettings.CompanyId, authenticationToken);
                if (!insertResult.Succeeded)
                {
                    response.Messages.AddRange(insertResult.Messages);
                    // Replaces any existing Data with one UploadInfo, which has Result false and
                    // identifies the person by name, date of birth and NI number.
                    response.Data = new List<UploadInfo> { new UploadInfo
                        {
                            Employee = new EmployeeInfo
                            {
                                DOB = employee.DateOfBirth,
                                FirstName = employee.Forename,
                                LastName = employee.Surname,
                                NiNumber = employee.NiNumber,
                                StartDate = employee.Employments?.FirstOrDefault()?.StartDate
                            },
                            Result = false
                        }
                    };
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a service DTO from the person's first employment. It returns null when the
        /// person, its employments or its first employment is null.
        /// </summary>
        internal Services.WebServices.Interfaces.Dto.EssEmploymentServiceDto
        GetEmploymentServiceToImport(Person updatedEmployee, bool suppressEmail)
        {
            var employment = updatedEmployee?.Employments?.FirstOrDefault();
            if (employment == null) { return null; }

            return new Services.WebServices.Interfaces.Dto.EssEmploymentServiceDto
            {
                Id = updatedEmployee.Id.ToString(),
                SuppressEssWelcomeEmail = suppressEmail,
                HasServices = GetEssServicesEnumList(employment.HasServices)
            };
        }

        /// <summary>
        /// servicesList must not be null, because Any() is called on it directly. An empty
        /// collection gives an empty list, and other input keeps its order: {Payroll, HR} gives
        /// [Payroll, Hr].
        /// </summary>
        public static List<Services.WebServices.Interfaces.Enums.Services> GetEssServicesEnumList(ICollection<ServiceType> servicesList)
        {
            var list = new List<Services.WebServices.Interfaces.Enums.Services>();

            if (!servicesList.Any()) { return list; }

            foreach (ServiceType service in servicesList)
            {
                list.Add(MapToEssHasServices(service));
            }

            return list;
        }

        /// <summary>
        /// Each listed ServiceType maps to its counterpart, and any other value falls through to
        /// Hr.
        /// </summary>
        private static Services.WebServices.Interfaces.Enums.Services MapToEssHasServices(ServiceType service)
        {
            switch (service)
            {
                case ServiceType.Expenses:
                    return Services.WebServices.Interfaces.Enums.Services.Expenses;
                case ServiceType.HR:
                    return Services.WebServices.Interfaces.Enums.Services.Hr;
                case ServiceType.Mss:
                    return Services.WebServices.Interfaces.Enums.Services.Mss;
                case ServiceType.Payroll:
                    return Services.WebServices.Interfaces.Enums.Services.Payroll;
                case ServiceType.Recruit:
                    return Services.WebServices.Interfaces.Enums.Services.Recruit;
                case ServiceType.Project:
                    return Services.WebServices.Interfaces.Enums.Services.Project;
                default:
                    return Services.WebServices.Interfaces.Enums.Services.Hr;
            }
        }
    }
}
