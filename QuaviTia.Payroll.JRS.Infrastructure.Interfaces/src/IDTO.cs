using System.Collections.Generic;

namespace QuaviTia.Payroll.JRS.Infrastructure.Interfaces
{
    /// <summary>
    /// Identifies an object held by the client.
    /// </summary>
    public interface IClientIdentifier
    {
    }

    /// <summary>
    /// Checks one property of an object.
    /// </summary>
    public interface IPropertyValidator
    {
    }

    /// <summary>
    /// An object passed between the claim screens and the store: its identity, its parent's and
    /// its property checks.
    /// </summary>
    public interface IDTO
    {
        IClientIdentifier UID { get; set; }
        IClientIdentifier Parent { get; set; }
        ICollection<IPropertyValidator> Validators { get; set; }
    }
}
