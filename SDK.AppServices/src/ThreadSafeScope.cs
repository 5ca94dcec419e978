using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.AppServices
{
    public class ThreadSafeScope : IThreadSafeScope
    {
        /// <summary>
        /// Gets the log created by the domain service
        /// </summary>
        public List<IValidationResult> Log { get; private set; } = new List<IValidationResult>();

    }
}
