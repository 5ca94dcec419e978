/*
 * Maps an employee to a historical snapshot of parent, payroll identifiers, dates, pay status,
 * personal email and electronic-payslip settings, and writes it back. Reads from Contact and
 * EPayslip are guarded by explicit null tests inside the expression tree. FromProjection
 * overwrites scalars unconditionally and routes each nested object through Initialise before use.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System;
using System.Linq.Expressions;

namespace ExportDocuments.DomainServices.Mappings
{
    public class HistoricalEmployeeMapping :
        BaseProjectionMapping<EmployeeEntity, HistoricalEmployee>
    {
        public override Expression<Func<EmployeeEntity, HistoricalEmployee>> ToProjection(
            IState state)
        {
            // Unlike the self-service mappings, a missing nested object gives null, not
            // string.Empty, for PersonalEmail and OnlineReportsEmail. UseOnlineReports uses && so
            // that EPayslip is dereferenced only when present; it is false otherwise.
            return domainEntity => new HistoricalEmployee(state)
            {
                UID = domainEntity.UID,
                Parent            = domainEntity.Parent,
                Surname           = domainEntity.Surname,
                Forename          = domainEntity.Forename,
                Title             = domainEntity.Title,
                Initials          = domainEntity.Initials,
                WorksNumber       = domainEntity.WorksNumber,
                PayrollId         = domainEntity.PayrollID,
                PaymentPeriod     = domainEntity.PaymentPeriod,
                Department        = domainEntity.Department,
                CostCentre        = domainEntity.CostCentre,
                LastProcessedDate = domainEntity.LastProcessedDate,
                WorkStartDate     = domainEntity.WorkStartDate,
                WorkEndDate       = domainEntity.WorkEndDate,
                PayStatus         = domainEntity.PayStatus,
                PersonalEmail     = domainEntity.Contact != null
                                  ? domainEntity.Contact.Email
                                  : null,
                UseOnlineReports  = domainEntity.EPayslip != null &&
                                    domainEntity.EPayslip.UseElectronicPayslip,
                OnlineReportsEmail= domainEntity.EPayslip != null
                                  ? domainEntity.EPayslip.DeliveryEmailAddress
                                  : null,
            };
        }

        public override void FromProjection(HistoricalEmployee projectedEntity,
                                            ref EmployeeEntity domainEntity)
        {
            // Parent and UID are projected but not written back, so the entity keeps its own. The
            // other thirteen scalar fields are replaced, nulls included.
            domainEntity.Surname           = projectedEntity.Surname;
            domainEntity.Forename          = projectedEntity.Forename;
            domainEntity.Title             = projectedEntity.Title;
            domainEntity.Initials          = projectedEntity.Initials;
            domainEntity.WorksNumber       = projectedEntity.WorksNumber;
            domainEntity.PayrollID         = projectedEntity.PayrollId;
            domainEntity.PaymentPeriod     = projectedEntity.PaymentPeriod;
            domainEntity.Department        = projectedEntity.Department;
            domainEntity.CostCentre        = projectedEntity.CostCentre;
            domainEntity.LastProcessedDate = projectedEntity.LastProcessedDate;
            domainEntity.WorkStartDate     = projectedEntity.WorkStartDate;
            domainEntity.WorkEndDate       = projectedEntity.WorkEndDate;
            domainEntity.PayStatus         = projectedEntity.PayStatus;

            // Contact is reassigned from Initialise before Email is written, so the email, even a
            // null one, goes to the returned object.
            domainEntity.Contact           = Initialise(domainEntity.Contact); // as required
            domainEntity.Contact.Email     = projectedEntity.PersonalEmail;

            // Address and, at the end, SalaryDetails pass through Initialise, but no fields from
            // this projection are copied onto them.
            domainEntity.Address           = Initialise(domainEntity.Address); 
            
            domainEntity.EPayslip = Initialise(domainEntity.EPayslip); 
            // Both payslip settings are written even when the projected email is null. A round
            // trip of an employee without EPayslip therefore leaves false and null on whatever
            // Initialise returned.
            domainEntity.EPayslip.UseElectronicPayslip   = projectedEntity.UseOnlineReports;
            domainEntity.EPayslip.DeliveryEmailAddress  = projectedEntity.OnlineReportsEmail;
            
            domainEntity.SalaryDetails = Initialise(domainEntity.SalaryDetails); // as required
        }
    }
}
