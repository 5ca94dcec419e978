/*
 * Maps employee history records between EmployeeHistoryEntity and EmployeeHistory projections.
 * ToProjection returns an expression that copies UID and sixteen personal, payroll and department
 * fields into a new projection. FromProjection copies the same set back, UID included. The two
 * lists hold the same names, so a field added to one direction has to be added to the other, or
 * its value is lost on a round trip.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class EmployeeHistoryMapping : BaseProjectionMapping<EmployeeHistoryEntity, EmployeeHistory>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<EmployeeHistoryEntity, EmployeeHistory>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // This returns an expression tree, not a delegate. Its body is data that a caller
            // compiles or translates before any entity is read, and each resulting projection is
            // constructed with the state given to this call.
            Expression<Func<EmployeeHistoryEntity, EmployeeHistory>> result =
#pragma warning restore
                domainEntity => new EmployeeHistory(state)
                {
                    UID = domainEntity.UID,
                    Address = domainEntity.Address,
                    Contact = domainEntity.Contact,
                    AccountDetails0 = domainEntity.AccountDetails0,
                    AccountDetails1 = domainEntity.AccountDetails1,
                    Surname = domainEntity.Surname,
                    Forename = domainEntity.Forename,
                    Title = domainEntity.Title,
                    NINumber = domainEntity.NINumber,
                    WorksNumber = domainEntity.WorksNumber,
                    DeptReference = domainEntity.DeptReference,
                    DepartmentName = domainEntity.DepartmentName,
                    CCReference = domainEntity.CCReference,
                    CCName = domainEntity.CCName,
                    PayslipComment = domainEntity.PayslipComment,
                    EnterPaymentNotes = domainEntity.EnterPaymentNotes,
                    WorkplacePostCode = domainEntity.WorkplacePostCode
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(EmployeeHistory projectedEntity, ref EmployeeHistoryEntity domainEntity)
        {
            // The identity is overwritten as well, so the entity ends up carrying the projection's
            // UID instead of its own.
            domainEntity.UID = projectedEntity.UID;
            domainEntity.UID = projectedEntity.UID;
            domainEntity.Address = projectedEntity.Address;
            domainEntity.Contact = projectedEntity.Contact;
            domainEntity.AccountDetails0 = projectedEntity.AccountDetails0;
            domainEntity.AccountDetails1 = projectedEntity.AccountDetails1;
            domainEntity.Surname = projectedEntity.Surname;
            domainEntity.Forename = projectedEntity.Forename;
            domainEntity.Title = projectedEntity.Title;
            domainEntity.NINumber = projectedEntity.NINumber;
            domainEntity.WorksNumber = projectedEntity.WorksNumber;
            domainEntity.DeptReference = projectedEntity.DeptReference;
            domainEntity.DepartmentName = projectedEntity.DepartmentName;
            domainEntity.CCReference = projectedEntity.CCReference;
            domainEntity.CCName = projectedEntity.CCName;
            domainEntity.PayslipComment = projectedEntity.PayslipComment;
            domainEntity.EnterPaymentNotes = projectedEntity.EnterPaymentNotes;
            domainEntity.WorkplacePostCode = projectedEntity.WorkplacePostCode;
            // The hook is called only after all fields are set. It has no parameters, so it has no
            // access to either object.
            MappingFromProjection();
        }
    }
}
