namespace Sage.IntegratedPayments.Service.Model
{
    /// <summary>
    /// A postal address resource as the service holds it.
    /// </summary>
    public interface IPostalAddress : Sage.IntegratedPayments.Model.IPostalAddress
    {
    }
}
