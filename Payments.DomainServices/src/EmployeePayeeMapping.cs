/*
 * Projects an employee entity into an employee payee, copying the names, address, country, payment
 * method, payee ID and last processed date. The state passed to ToProjection is captured in the
 * expression and given to each new payee.
 */
using Payments.DomainServices.Interfaces;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace Payments.DomainServices
{
    public class EmployeePayeeMapping : BaseProjectionMapping<EmployeeEntity, EmployeePayee>
    {
        public override void FromProjection(EmployeePayee projectedEntity, ref EmployeeEntity domainEntity)
        {
            throw new NotImplementedException();
        }

        public override Expression<Func<EmployeeEntity, EmployeePayee>> ToProjection(IState state)
        {

            // A missing date of birth becomes DateTime.MinValue rather than staying null, so that
            // value stands for no recorded date. As in the company payee mapping, City takes
            // address Line5.
            return (domainEntity) => new EmployeePayee(state)
            {
                UID = domainEntity.UID,
                FirstName = domainEntity.Forename,
                LastName = domainEntity.Surname,
                Address1 = domainEntity.Address.Line1,
                Address2 = domainEntity.Address.Line2,
                Address3 = domainEntity.Address.Line3,
                Address4 = domainEntity.Address.Line4,
                City = domainEntity.Address.Line5,
                PostalCode = domainEntity.Address.Postcode,
                Country = domainEntity.CountryCode,
                DateOfBirth = domainEntity.DateOfBirth ?? DateTime.MinValue,
                SagePaymentsPayeeID = domainEntity.SagePaymentsPayeeID,
                PaymentMethod = domainEntity.PaymentMethod,
                LastProcessedDate = domainEntity.LastProcessedDate,
                Initials = domainEntity.Initials
            };
        }

    }
}
