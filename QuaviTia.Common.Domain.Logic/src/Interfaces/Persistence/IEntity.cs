using System;

namespace QuaviTia.Common.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// A domain entity that a repository stores, identified by a Guid.
    /// </summary>
    public interface IEntity
    {
        Guid Id { get; set; }
    }
}
