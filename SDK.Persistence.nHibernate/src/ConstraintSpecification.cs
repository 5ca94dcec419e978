using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Restricts a query to the entities that share the given entity's Parent.
    /// </summary>
    public class ConstraintSpecification<T> : CompositeSpecification<T> where T : class, IDomainEntity
    {
        /// <summary>
        /// The fields to compare against
        /// </summary>
        public ConstraintSpecification(T domainEntity)
        {
            // The parent is captured in the expression and compared by the query provider. A null
            // parent matches records that have no parent.
            var parent = domainEntity.Parent;
            AndExpression(m => m.Parent == parent, "ConstraintSpecification", parent);
        }
    }
}
