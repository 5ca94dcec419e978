using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SDK.API.Interfaces;

namespace SDK.AppServices
{
    /// <summary>
    /// The client form of a validation result, as app services hand it back in a result's
    /// Validation collection.
    /// </summary>
    public class ValidationResultClientImpl : IValidationResult
    {
        public ValidationResultType ResultType { get; set; }

        public ValidationObjectType ObjectType { get; set; }

        public string EntityName { get; set; }

        public ICollection<string> PropertyNames { get; set; }

        public string Description { get; set; }

        public string DebugInformation { get; set; }

        public int UID { get; set; }

        public int ParentUID { get; set; }

        public int Id { get; set; }

        public Uri Link { get; set; }

        /// <summary>
        /// PropertyNames starts empty, so items can be added at once.
        /// </summary>
        public ValidationResultClientImpl()
        {
            PropertyNames = new Collection<string>();
        }
    }
}
