// Stand-in for the LinqBuilder package (not served here): the specification interface that the
// wage-verification repositories chain filters with.
using System;
using System.Linq.Expressions;

namespace LinqBuilder.Core
{
    /// <summary>A filter over <typeparamref name="T"/>, kept as an expression so that a LINQ provider can translate it.</summary>
    public interface ISpecification<T>
    {
        Expression<Func<T, bool>> AsExpression();

        /// <summary>A specification satisfied where both this one and <paramref name="other"/> are.</summary>
        ISpecification<T> And(ISpecification<T> other);
    }
}
