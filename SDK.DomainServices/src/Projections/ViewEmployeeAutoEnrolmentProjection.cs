/*
 * Projects an auto-enrolment log entry as a pension scheme number, the date it was logged, an
 * enrolment type and an optional completion date. Clone copies all four onto a new instance over
 * the same State. GetHashCode folds the same four, in the same order, through the inherited Hash
 * helper, starting from 37.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    using System;

    public class ViewEmployeeAutoEnrolmentProjection : BaseProjectedDomainEntity<ViewEmployeeAutoEnrolmentIdentifier>
    {
        public ViewEmployeeAutoEnrolmentProjection(IState state) : base(state)
        {
        }

        /// <summary>
        /// PensionScheme and EnrolmentType are non-nullable, so an unset instance reports 0 for
        /// both.
        /// </summary>
        public virtual int PensionScheme { get; set; }

        /// <summary>
        /// DateLogged is non-nullable and reads as DateTime.MinValue when unset. DateCompleted is
        /// nullable and stays null until set.
        /// </summary>
        public virtual DateTime DateLogged { get; set; }

        public virtual short EnrolmentType { get; set; }

        public virtual DateTime? DateCompleted { get; set; }

        public override Type EntityType => typeof(ViewEmployeeAutoEnrolmentEntity);

        public override object Clone()
        {
            return new ViewEmployeeAutoEnrolmentProjection(State)
                   {
                       PensionScheme  = PensionScheme,
                       DateLogged     = DateLogged,
                       EnrolmentType  = EnrolmentType,
                       DateCompleted  = DateCompleted
                   };
        }

        /// <summary>
        /// Covers the scheme, the two dates and the type in the same order as Clone.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, PensionScheme);
            Hash(ref hash, DateLogged);
            Hash(ref hash, EnrolmentType);
            Hash(ref hash, DateCompleted);

            return hash;
        }
    }
}
