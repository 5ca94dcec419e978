/*
 * Lets an entity carry a nullable short access level and a payment period.
 */
namespace SDK.DomainServices
{
    using SDK.DomainServices.Interfaces;

    public interface IDomainEntityAccessLevel
    {
        short? AccessLevel { get; set; }

        EmployeePaymentPeriod PaymentPeriod { get; set; }
    }
}
