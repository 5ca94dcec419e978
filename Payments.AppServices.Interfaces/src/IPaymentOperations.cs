namespace Payments.AppServices.Interfaces
{
    /// <summary>
    /// Payment operations: those on the payroll's own records and those that use the microservice
    /// </summary>
    public interface IPaymentOperations : ILocalPaymentOperations, IRemotePaymentOperations
    {
    }
}
