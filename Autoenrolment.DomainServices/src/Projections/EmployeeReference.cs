/*
 * Holds one integer Reference on top of a state given to the base projection, and clones by
 * reusing that state and copying the value.
 */
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Projections
{
#pragma warning disable CS1591 // The DomainModelGenerator does not support xml doc comments.
    /// <summary>
    /// Projection that exposes only an employee's reference number.
    /// </summary>
    public class EmployeeReference : BaseProjectedEntity
    {
        public EmployeeReference(IState state) : base(state)
        {
            
        }

        public override object Clone()
        {
            // The copy shares the same State object, but Reference is an int, so changing it on
            // the copy leaves the original alone.
            return new EmployeeReference(State) { Reference = Reference };
        }

        /// <summary>
        /// Starts at 0 until set, so an unset reference cannot be told apart from a real 0.
        /// </summary>
        public int Reference { get; set; }
    }

#pragma warning restore CS1591 // The DomainModelGenerator does not support xml doc comments.
}
