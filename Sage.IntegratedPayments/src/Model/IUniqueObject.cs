using System;

namespace Sage.IntegratedPayments.Model
{
    /// <summary>
    /// A resource known by its UUID.
    /// </summary>
    public interface IUniqueObject
    {
        Guid UUID { get; }
    }
}
