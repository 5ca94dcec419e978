/*
 * Projects a department row as a reference string and a name string. Clone copies both onto a new
 * instance over the same State, and GetHashCode feeds both into the inherited Hash helper in the
 * same order.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    using System;

    public class ViewDepartmentsProjection : BaseProjectedDomainEntity<ViewDepartmentsIdentifier>
    {
        public ViewDepartmentsProjection(IState state) : base(state)
        {
        }

        public virtual string DepartmentReference { get; set; }

        public virtual string DepartmentName { get; set; }

        public override Type EntityType => typeof(ViewDepartmentsEntity);

        public override object Clone()
        {
            return new ViewDepartmentsProjection(State)
                   {
                       DepartmentReference = DepartmentReference,
                       DepartmentName      = DepartmentName
                   };
        }

        /// <summary>
        /// Both strings may be null, and how a null is folded in is left to the inherited Hash
        /// helper.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, DepartmentReference);
            Hash(ref hash, DepartmentName);

            return hash;
        }
    }
}
