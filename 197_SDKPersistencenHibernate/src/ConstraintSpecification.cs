using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Restricts a query to the entities whose Parent is the given entity.
    /// </summary>
    public class ConstraintSpecification<T> : CompositeSpecification<T> where T : class, IDomainEntity
    {
        /// <summary>
        /// The fields to compare against
        /// </summary>
        public ConstraintSpecification(T domainEntity)
        {
            // The entity's parent is captured in the expression and compared by the query
            // provider, so the records of the same parent match.
            var parent = domainEntity.Parent;
            AndExpression(m => m.Parent == parent, "ConstraintSpecification", parent);
        }
    }
}
