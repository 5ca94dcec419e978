/*
 * Describes one validation outcome with its type, affected entity and properties, text and
 * identifiers. The claim store creates these with ResultType Error and the exception message as
 * the Description.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Cryptography;
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    public class ValidationResultClientImpl : IValidationResult
    {
        public ValidationResultType ResultType { get; set; }

        public ValidationObjectType ObjectType { get; set; }

        public string EntityName { get; set; }

        public ICollection<string> PropertyNames { get; set; }

        public string Description { get; set; }

        public string DebugInformation { get; set; }

        public Int32 Id { get; set; }

        public Uri Link { get; set; }

        public int UID { get; set; }

        public int ParentUID { get; set; }

        public ValidationResultClientImpl()
        {
            // Starting with an empty collection lets property names be added without a null check.
            PropertyNames = new Collection<string>();
        }
    }
}
