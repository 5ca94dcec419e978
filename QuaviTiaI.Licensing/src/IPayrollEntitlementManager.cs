/*
 * Source the adapter calls to load an entitlement and the customer type.
 */
namespace QuaviTiaI.Licensing
{
    public interface IPayrollEntitlementManager
    {
        IPayrollEntitlement GetPayrollEntitlement();
        CustomerType GetCustomerType();
    }
}
