/*
 * Wraps one access right record held in AccessRightEntity, reading the user number and the right
 * number out of its AccessRightIdentifier key. Both properties return null when UID is not an
 * AccessRightIdentifier, which includes a null UID. Valid relies on both of them.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Security
{
    public class AccessRight : BaseProjectedDomainEntity<AccessRightIdentifier>
    {
        public AccessRight(IState state) : base(state) { }

        public override Type EntityType 
        {
            get { return typeof(AccessRightEntity); }
        }

        public override object Clone()
        {
            return new AccessRight(State);
        }

        public Int32? UserId
        {
            get
            {
                if (UID is AccessRightIdentifier )
                {
                    // UserReference is cast to int here. The user access right specification
                    // compares the same field against an Int16.
                    return (int)(UID as AccessRightIdentifier).UserReference;
                }
                return null;
            }
        }

        // Dbase stores these as SMALLINT hence the int keeping it
        public AccessRights? AccessRightId
        {
            get
            {
                if (UID is AccessRightIdentifier)
                {
                    return (UID as AccessRightIdentifier).AccessRightReference;
                }
                return null;
            }           
        }

        /// <summary>
        /// True only when this record's user equals userId and the key also carries a right. Any
        /// other UID type gives false.
        /// </summary>
        public bool Valid(Int32 userId)
        {
            if (UserId.HasValue)
            {
                if (UserId.Value == userId)
                    return AccessRightId.HasValue;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Every instance returns 37 whatever its key, so all AccessRight objects share one
            // hash value.
            var hash = 37;          
            return hash;
        }
    }
}
