/*
 * Groups a collection of rules with a flag that reports whether the precondition is satisfied.
 */
namespace Autoenrolment.DomainServices
{
    using System.Collections.Generic;

    public interface IPreCondition
    {
        ICollection<IRule> Rules { get; }

        bool PreConditionSatisfied { get; }
    }
}
