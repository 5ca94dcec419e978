/*
 * Gives access to a field validator and its collected errors without taking any file data.
 */
namespace SDK.DataProvision.Interfaces
{
    using System.Collections.Generic;

    public interface IContextFreeValidator
    {
        IFieldValidator Field { get; }
        IList<ValidationResult> Errors { get; }
    }
}
