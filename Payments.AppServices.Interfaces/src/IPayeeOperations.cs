namespace Payments.AppServices.Interfaces
{
    /// <summary>
    /// Payee operations: those on the payroll's own records and those that use the microservice
    /// </summary>
    public interface IPayeeOperations : ILocalPayeeOperations, IRemotePayeeOperations
    {
    }
}
