/*
 * Projected entity for one user login record, mapped to UserNameEntity and returned by
 * SecurityService.FindUser. It holds the login name and password, a clearance level and a set of
 * flags controlling which pattern types and options the user may use.
 */
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace SDK.DomainServices.Security
{
    public class UserName : BaseProjectedDomainEntity<UserNameIdentifier>
    {
        public UserName(IState state) : base(state) { }

        public String Name { get; set; }
        public String UUID { get; set; }
        public String Password { get; set; }
        public Int32? SecurityClearance { get; set; }
        public Boolean AccessWeekly { get; set; }       //Are Weekly Patterns Permitted?
        public Boolean AccessFort { get; set; }
        public Boolean AccessFour { get; set; }
        public Boolean AccessMonthly { get; set; }      //Are Monthly Patterns Permitted?
        public Boolean AccessLower { get; set; }        //Lowers    
        public bool BureauManagerCreated { get; set; }  // Created by the Payroll Bureau Manager user.
        public bool AccessAnnually { get; set; }        //Are Annual Patterns Permitted?

        public override Type EntityType
        {
            get { return typeof(UserNameEntity); }
        }

        public override object Clone()
        {
            // Builds the copy from State alone. The property values of this object are not passed
            // to the constructor.
            return new UserName(State);
        }

        public override int GetHashCode()
        {
            // Feeds every property, starting from 37, into the inherited Hash helper in a fixed
            // order. A property added to the class changes the hash only if it is also added here.
            int hash = 37;
            Hash(ref hash, Name);
            Hash(ref hash, UUID);
            Hash(ref hash, Password);
            Hash(ref hash, SecurityClearance);
            Hash(ref hash, AccessWeekly);
            Hash(ref hash, AccessFort);
            Hash(ref hash, AccessFour);
            Hash(ref hash, AccessMonthly);
            Hash(ref hash, AccessLower);
            Hash(ref hash, BureauManagerCreated);
            Hash(ref hash, AccessAnnually);
            return hash;
        }
    }
}
