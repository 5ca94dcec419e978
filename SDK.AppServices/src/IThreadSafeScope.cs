/*
 * Declares a scope that exposes only a validation log, with no repository access.
 */
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;

namespace SDK.AppServices
{
    public interface IThreadSafeScope
    {
        List<IValidationResult> Log { get; }
    }
}
