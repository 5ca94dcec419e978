/*
 * Read-only employee queries for the auto-enrolment service. Each one runs inside
 * Transaction.Query, reports problems through result.Validation and sets result.Data inside the
 * query body. Alerts and reminders are turned into typed notification DTOs. Postponement expiry
 * and status text are read for a single employee. The active count takes every employee, or only
 * the listed references, and counts those whose disable reason is Active. Status text can take
 * pending jobholder and auto-enrolment statuses, which are mapped from the API enumerations to the
 * domain ones first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Alert;
using Autoenrolment.AppServices.Interfaces.DTOs.Notifications.Reminder;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using AutoEnrolmentStatus = SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus;
using EnumMapper = SDK.AppServices.Mappers.EnumMapper;
using JobHolderStatus = SDK.API.Interfaces.Enumerations.JobHolderStatus;
using EmployeeDisableReason = SDK.DomainServices.Interfaces.EmployeeDisableReason;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE
    {
        #region IEmployeeOperations Members

        public IResult<ICollection<NotificationDTO>> GetEmployeeAlertsAndReminders(params int[] employeeReference)
        {
            var result = new Result<ICollection<NotificationDTO>>();

            Transaction.Query<DomainServices.NotificationService>(result.Validation, scope =>
            {
                Company company = AEServicesDataProxy.GetCompany();
                var reminders = scope.Service.GetEmployeeAlertsAndReminders(employeeReference, company);
                var notifications = new List<NotificationDTO>();

                // Each alert becomes the DTO type matching its AlertType, carrying only the
                // message. Alert types outside these four cases are dropped without any error.
                foreach (var i in reminders)
                {
                    switch (i.AlertType)
                    {
                        case DomainServices.NotificationService.AlertType.NEJHChange:
                            notifications.Add(new NEJHChangeDTO { Message = i.Message });
                            break;
                        case DomainServices.NotificationService.AlertType.EWPreviouslyRequestedOptIn:
                            notifications.Add(new EWPreviouslyRequestedOptInDTO { Message = i.Message });
                            break;
                        case DomainServices.NotificationService.AlertType.EligibilityAge:
                            notifications.Add(new EligibilityAgeDTO { Message = i.Message });
                            break;
                        case DomainServices.NotificationService.AlertType.PostponementExpiry:
                            notifications.Add(new PostponementExpiryDTO { Message = i.Message });
                            break;
                    }
                }

                result.Data = notifications;
            });

            return result;
        }

        public IResult<DateTime?> GetPostponementExpiry(int employeeReference)
        {
            var result = new Result<DateTime?>();

            Transaction.Query(result.Validation, scope =>
            {
                Company company = AEServicesDataProxy.GetCompany();
                IEmployee employee = company.Navigation.Employee(new EmployeeIdentifier { Reference = employeeReference });

                // Reads the expiry from the employee found by reference in the company navigation.
                // The value can be null, as the result type allows.
                result.Data = employee.GetPostponementExpiry();
            });
            return result;
        }

        public IResult<int> GetActiveEmployeeCount(params int[] employeeReference)
        {
            var result = new Result<int>
            {
                Data = 0
            };
            // Declared outside the query so the counting below runs after the transaction has
            // finished, using what the query loaded.
            ICollection<IEmployee> employees = null;
            Company company = null;
            
            Transaction.Query<IEmployeeService>(result.Validation, scope =>
            {
                company = AEServicesDataProxy.GetCompany();

                // An empty reference array passes null, so all employees are loaded. Otherwise
                // only the listed references are loaded.
                employees = employeeReference.Length > 0 ?
                    scope.Service.GetAllEmployeesWithBasicInformation(company, new List<int>(employeeReference)) :
                    scope.Service.GetAllEmployeesWithBasicInformation(company, null);
            });

            // If nothing was loaded or the company is missing, Data keeps its initial 0.
            if (employees != null && employees.Count > 0 && company != null)
            {
                // Counts only employees whose EmployeeDisabled result is Active. For example, 10
                // employees with 2 leavers give 8.
                result.Data = employees.Where(p => p.EmployeeDisabled(company) == EmployeeDisableReason.Active).Count();
            }

            return result;
        }

        public IResult<EmployeeStatusTextDTO> GetEmployeeStatus(IClientIdentifier employee, JobHolderStatus? pendingJobHolderStatus = null, AutoEnrolmentStatus? pendingAutoEnrolmentStatus = null)
        {
            // Converts the client identifier to an employee identifier and hands its reference to
            // the int overload.
            var employeeIdentifier = IdentificationMapper.IdToEntity(employee) as EmployeeIdentifier;
            return GetEmployeeStatus(employeeIdentifier.Reference, pendingJobHolderStatus, pendingAutoEnrolmentStatus);
        }

        public IResult<EmployeeStatusTextDTO> GetEmployeeStatus(int employeeReference, JobHolderStatus? pendingJobHolderStatus = null, AutoEnrolmentStatus? pendingAutoEnrolmentStatus = null)
        {
            var result = new Result<EmployeeStatusTextDTO>();

            SDK.DomainServices.Interfaces.JobHolderStatus? jhStatus = null;
            // Each pending status is mapped only when supplied. A null stays null and is passed on
            // to GetEmployeeStatusText as it is.
            if (pendingJobHolderStatus != null)
            {
                jhStatus = EnumMapper.Map<JobHolderStatus, SDK.DomainServices.Interfaces.JobHolderStatus>(pendingJobHolderStatus.Value);
            }

            SDK.DomainServices.Interfaces.AutoEnrolmentStatus? aeStatus = null;
            if (pendingAutoEnrolmentStatus != null)
            {
                aeStatus = EnumMapper.Map<AutoEnrolmentStatus, SDK.DomainServices.Interfaces.AutoEnrolmentStatus>(pendingAutoEnrolmentStatus.Value);
            }

            // The enum mapping happens before the transaction, so only the lookup and the status
            // text call run inside the query.
            Transaction.Query<IAssessmentService>(result.Validation, scope =>
            {
                Company comp = AEServicesDataProxy.GetCompany();
                var emp = comp.Navigation.Employee(employeeReference);

                // The domain status text is mapped into its DTO as the result.
                result.Data = DTOMapper.Map<EmployeeStatusText, EmployeeStatusTextDTO>(scope.Service.GetEmployeeStatusText(emp, comp, jhStatus, aeStatus));
            });

            return result;
        }

        #endregion
    }
}
