/*
 * Records an auto-enrolment entry for an employee unless an identical one already exists. The
 * duplicate check uses the employee's navigation and matches on scheme, log date and enrolment
 * type. A new entry is keyed by the employee reference, the scheme's pension reference, the log
 * date and the type, and is queued on the shared unit of work. A duplicate adds nothing and only
 * logs a validation result with code -1.
 */
using System;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
    public class AutoenrolmentService : BaseDomainService, IAutoenrolmentService
    {
        public void AddEmployeeAutoEnrolment(IEmployee employee, PensionSchemeIdentifier pensionScheme, DateTime logDate,
            EmployeeAutoEnrolmentType aeType, DateTime? dateCompleted = null)
        {
            var empId = employee.TypedUID;
            var alreadyExists = employee.Navigation.DoesEmployeeAutoEnrolmentExist(pensionScheme, logDate, aeType);
            if (!alreadyExists)
            {
                var ae = new EmployeeAE(State)
                {
                    UID = new EmployeeAutoEnrolmentIdentifier()
                    {
                        EmployeeReference = empId.Reference,
                        PensionScheme = pensionScheme.PensionReference,
                        DateLogged = logDate,
                        EnrolmentType = aeType
                    },
                    DateCompleted = dateCompleted
                };
                State.UnitOfWork.Add(ae);
            }
            else
            {
                State.Logger.Log(new ValidationResult(-1, "Tried to add an employeeAssessment autoenrolment when an exact same entry already exists."));
            }
        }
    }
}
