/*
 * Projected entity for one lock record, mapped to ActivityEntity. Its ActivityIdentifier key
 * carries lock type, reference, user and machine name, and SecurityService adds, finds and removes
 * these to lock employees or the company.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.Linq.Expressions;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Security
{
    /// <summary>
    /// This is only used internally for lock functionality
    /// </summary>
    public class Activity : BaseProjectedDomainEntity<ActivityIdentifier>
    {
        public Activity(IState state) : base(state) { }

        public override Type EntityType
        {
            get
            {
                return typeof(ActivityEntity);
            }
        }

        public override object Clone()
        {
            return new Activity(State);
        }
    }    
}
