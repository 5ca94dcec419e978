using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.JRS.Infrastructure.Interfaces
{
    /// <summary>
    /// The outcome of a store operation: its validation messages.
    /// </summary>
    public interface IResult
    {
        IValidationCollection Validation { get; set; }
    }

    /// <summary>
    /// The outcome of a store operation with the data it gave.
    /// </summary>
    public interface IResult<T> : IResult
    {
        T Data { get; set; }
    }

    /// <summary>
    /// Validation messages; the operation succeeded when none is an error.
    /// </summary>
    public interface IValidationCollection : IList<IValidationResult>
    {
        int ErrorCount { get; }

        bool Succeeded { get; }

        void AddRange(IValidationCollection collection);
    }

    /// <summary>
    /// One validation message and what it is about.
    /// </summary>
    public interface IValidationResult
    {
        ValidationResultType ResultType { get; set; }
        ValidationObjectType ObjectType { get; set; }
        string EntityName { get; set; }
        ICollection<string> PropertyNames { get; set; }
        string Description { get; set; }
        string DebugInformation { get; set; }
        int Id { get; set; }
        Uri Link { get; set; }
        int UID { get; set; }
        int ParentUID { get; set; }
    }
}
