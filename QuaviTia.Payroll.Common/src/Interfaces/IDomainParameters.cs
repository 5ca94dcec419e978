namespace QuaviTia.Payroll.Common.Interfaces
{
    /// <summary>
    /// Marks the parameters a payroll API module's domain is set up with.
    /// </summary>
    public interface IDomainParameters
    {
    }
}
