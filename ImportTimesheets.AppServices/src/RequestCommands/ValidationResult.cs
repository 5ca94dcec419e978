/*
 * Settable implementation of IValidationResult used when commands log errors; ConnectCommand fills
 * only ResultType, Description and Id and leaves the rest at their defaults.
 */
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;

namespace ImportTimesheets.AppServices.RequestCommands
{
    internal class ValidationResult : IValidationResult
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
    }
}
