/*
 * Builds an expression that maps an IEmployee to a HillValleyEmployee projection, so a LINQ
 * provider can use it in a query or it can be compiled. The state passed in is captured for every
 * projected object. It copies the identity, name, NI number, work end date and pay period. Group,
 * opt-out scheme, AE status and qualifying schemes get fixed defaults.
 */
using System;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
    public class HillValleyEmployeeMapping
    {
        public static Expression<Func<IEmployee, HillValleyEmployee>> ToProjection(IState state)
        {
            return employee => new HillValleyEmployee(state)
            {
                Navigation = employee.Navigation,
                UID = employee.UID,
                Surname = employee.Surname,
                Forename = employee.Forename,
                NINumber = employee.NINumber,
                Group = string.Empty,
                Reference = employee.TypedUID.Reference,
                PensionSchemeToOptOutOf = null,
                AEStatus = AutoEnrolmentStatus.NotSet,
                WorkEndDate = employee.WorkEndDate,
                PayPeriod = employee.PaymentPeriod,
                EmployeeQualifyingSchemes = null
            };
        }
    }
}
