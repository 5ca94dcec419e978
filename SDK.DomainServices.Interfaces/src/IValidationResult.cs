using System;
using System.Collections.Generic;

using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// One finding of entity validation: its severity, the entity and properties it concerns and
    /// the message shown to the user.
    /// </summary>
    public interface IValidationResult
    {
        ValidationResultType ResultType { get; set; }

        ValidationObjectType ObjectType { get; set; }

        IIdentifier UID { get; set; }

        IIdentifier ParentUID { get; set; }

        string EntityName { get; set; }

        ICollection<string> PropertyNames { get; set; }

        string Description { get; set; }

        string DebugInformation { get; set; }

        int Id { get; set; }

        Uri Link { get; set; }
    }
}
