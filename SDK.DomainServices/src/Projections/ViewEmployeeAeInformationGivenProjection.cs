/*
 * Projects one auto-enrolment information record as an information type code and three dates.
 * Clone copies all four onto a new instance over the same State. GetHashCode passes the same four,
 * in the same order, to the inherited Hash helper.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    using System;

    public class ViewEmployeeAeInformationGivenProjection : BaseProjectedDomainEntity<ViewEmployeeAeInformationGivenIdentifier>
    {
        public ViewEmployeeAeInformationGivenProjection(IState state) : base(state)
        {
        }

        /// <summary>
        /// A non-nullable short, so an unset instance reports 0.
        /// </summary>
        public virtual short InformationType { get; set; }

        public virtual DateTime? DateGiven { get; set; }

        /// <summary>
        /// DateDue is the only non-nullable date here, so an unset instance reports
        /// DateTime.MinValue. DateGiven and SchemeStartDate stay null until set.
        /// </summary>
        public virtual DateTime DateDue { get; set; }

        public virtual DateTime? SchemeStartDate { get; set; }

        public override Type EntityType => typeof(ViewEmployeeAeInformationGivenEntity);

        public override object Clone()
        {
            return new ViewEmployeeAeInformationGivenProjection(State)
                   {
                       InformationType  = InformationType,
                       DateGiven        = DateGiven,
                       DateDue          = DateDue,
                       SchemeStartDate  = SchemeStartDate
                   };
        }

        /// <summary>
        /// Starts from 37 and folds in the type code and then the three dates, matching the order
        /// in Clone.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, InformationType);
            Hash(ref hash, DateGiven);
            Hash(ref hash, DateDue);
            Hash(ref hash, SchemeStartDate);

            return hash;
        }
    }
}
