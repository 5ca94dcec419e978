/*
 * A cloneable identifier holding an auto number, a concurrency token and a projection type.
 */
using System;

namespace SDK.CrossCutting
{
    public interface IIdentifier : ICloneable
    {
		int AutoNumber { get; set; }
		int ConcurrencyToken { get; set; }
        string ProjectionType { get; set; }
    }
}
