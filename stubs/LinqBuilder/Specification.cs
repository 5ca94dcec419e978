// Stand-in for the LinqBuilder package (not served here): a specification built from a predicate
// expression, and its use as a query filter.
using System;
using System.Linq;
using System.Linq.Expressions;
using LinqBuilder.Core;

namespace LinqBuilder
{
    public class Specification<T> : ISpecification<T>
    {
        private readonly Expression<Func<T, bool>> _expression;

        public Specification(Expression<Func<T, bool>> expression)
        {
            _expression = expression ?? throw new ArgumentNullException(nameof(expression));
        }

        public Expression<Func<T, bool>> AsExpression() => _expression;

        /// <summary>
        /// Joins the two predicates with AndAlso over one parameter, so the result stays a plain
        /// expression that EF Core can translate to SQL.
        /// </summary>
        public ISpecification<T> And(ISpecification<T> other)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));
            var right = other.AsExpression();
            var parameter = _expression.Parameters[0];
            var rightBody = new ParameterReplacer(right.Parameters[0], parameter).Visit(right.Body);
            return new Specification<T>(Expression.Lambda<Func<T, bool>>(Expression.AndAlso(_expression.Body, rightBody), parameter));
        }

        private sealed class ParameterReplacer : ExpressionVisitor
        {
            private readonly ParameterExpression _from;
            private readonly ParameterExpression _to;

            public ParameterReplacer(ParameterExpression from, ParameterExpression to)
            {
                _from = from;
                _to = to;
            }

            protected override Expression VisitParameter(ParameterExpression node) => node == _from ? _to : base.VisitParameter(node);
        }
    }

    public static class QueryableExtensions
    {
        /// <summary>Filters the query by the specification.</summary>
        public static IQueryable<T> ExeSpec<T>(this IQueryable<T> query, ISpecification<T> specification) =>
            query.Where(specification.AsExpression());
    }
}
