// Stand-in for the LinqSpecs package (not served here): the specification base class that the
// SDK's query specifications derive from, with the one member its callers use.
using System;
using System.Linq.Expressions;

namespace LinqSpecs
{
    /// <summary>
    /// A query condition over <typeparamref name="T"/>, given as an expression so that a LINQ
    /// provider can translate it.
    /// </summary>
    public abstract class Specification<T>
    {
        public abstract Expression<Func<T, bool>> ToExpression();
    }
}
