namespace Sage.IntegratedPayments.Service.Model
{
    /// <summary>
    /// A bank account resource as the service holds it.
    /// </summary>
    public interface IBankAccount : Sage.IntegratedPayments.Model.IBankAccount
    {
    }
}
