/*
 * Maps a user-access row in "view_useraccess" to an entity, with each property tagged by its
 * column. Its identity type is ViewUserAccessIdentifier, which carries no key data, and its parent
 * is a CompanyIdentifier. Both are created by field initializers, so UID and Parent start
 * non-null. Validate reports a missing UID first and then passes on the results of
 * EntityValidator. GetHashCode combines every column value. All ViewUserAccessIdentifier instances
 * compare equal and share a constant hash.
 */
#region using

using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

#endregion

namespace SDK.DomainServices
{
    /// <summary>
    /// Referenced through MetadataType, but it declares no members, so it adds no annotations.
    /// </summary>
    public class ViewUserAccessEntityMetadata
    {
    }

    [AccessTableSource( "view_useraccess" )]
    [MetadataType( typeof( ViewUserAccessEntityMetadata ) )]
    public class ViewUserAccessEntity : IDomainEntity
    {
        private ViewUserAccessIdentifier uid = new ViewUserAccessIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                // The cast throws InvalidCastException for any other IIdentifier type. A null
                // value passes the cast, leaves uid null, and Validate then reports it.
                this.uid = (ViewUserAccessIdentifier)value;
            }
        }

        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }
            // The assigned value is discarded, and parent keeps the CompanyIdentifier created with
            // the entity. The only effect is that a null uid gets replaced with a new identifier.
            set
            {
                if (this.uid == null)
                {
                    this.uid = new ViewUserAccessIdentifier();
                }
            }
        }

        public virtual bool HasParent
        {
            get
            {
                // Consistent with Parent, which no setter call can change from its non-null
                // initial value.
                return true;
            }
        }

        public ViewUserAccessEntity()
        {
            // UserID and SecurityClearance start at 0, and each of the five access fields starts
            // at 1. The casts match the declared property types.
            this.UserID = (short)0;
            this.SecurityClearance = (int?)0;
            this.AccessLower = (int?)1;
            this.AccessWeekly = (int?)1;
            this.AccessFort = (int?)1;
            this.AccessFour = (int?)1;
            this.AccessMonthly = (int?)1;
        }

        public virtual Type IdentityType
        {
            get
            {
                return typeof( ViewUserAccessIdentifier );
            }
        }

        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof( CompanyIdentifier );
            }
        }

        [AccessColumnSource( "UserID" )]
        public virtual short UserID
        {
            get;
            set;
        }

        [StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
        [AccessColumnSource( "UserName" )]
        public virtual string UserName
        {
            get;
            set;
        }

        [AccessColumnSource( "Password" )]
        public virtual string Password
        {
            get;
            set;
        }

        [AccessColumnSource( "SecurityClearance" )]
        public virtual int? SecurityClearance
        {
            get;
            set;
        }

        [AccessColumnSource( "AccessLower" )]
        public virtual int? AccessLower
        {
            get;
            set;
        }

        [AccessColumnSource( "AccessWeekly" )]
        public virtual int? AccessWeekly
        {
            get;
            set;
        }

        [AccessColumnSource( "AccessFort" )]
        public virtual int? AccessFort
        {
            get;
            set;
        }

        [AccessColumnSource( "AccessFour" )]
        public virtual int? AccessFour
        {
            get;
            set;
        }

        [AccessColumnSource( "AccessMonthly" )]
        public virtual int? AccessMonthly
        {
            get;
            set;
        }

        /// <summary>
        /// Copies the column values only. The clone gets a new uid and parent from the field
        /// initializers instead of sharing the original's.
        /// </summary>
        public virtual object Clone()
        {
            ViewUserAccessEntity ret = new ViewUserAccessEntity
                                       {
                                               UserID = this.UserID,
                                               UserName = this.UserName,
                                               Password = this.Password,
                                               SecurityClearance = this.SecurityClearance,
                                               AccessLower = this.AccessLower,
                                               AccessWeekly = this.AccessWeekly,
                                               AccessFort = this.AccessFort,
                                               AccessFour = this.AccessFour,
                                               AccessMonthly = this.AccessMonthly
                                       };
            return ret;
        }

        /// <summary>
        /// This is an iterator, so nothing runs until it is enumerated. The UID check comes first,
        /// and it can only fail after UID has been set to null.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate( IEntityValidationContext validationContext )
        {
            if ( this.UID == null )
            {
                yield return new ValidationResult( "This entity must have a UID.", "UID", this.UID, this.Parent );
            }

            foreach ( IValidationResult res in EntityValidator.Validate( this, validationContext ) )
            {
                yield return res;
            }
        }

        /// <summary>
        /// Every column value, including UserName and Password, is folded into the seed of 37 in a
        /// fixed order. Changing any of them changes the hash, so the entity should not be mutated
        /// while it is held in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 37;

            Entity.Hash( ref hashCode,  this.UserID );
            Entity.Hash( ref hashCode,  this.UserName );
            Entity.Hash( ref hashCode,  this.Password );
            Entity.Hash( ref hashCode,  this.SecurityClearance );
            Entity.Hash( ref hashCode,  this.AccessLower );
            Entity.Hash( ref hashCode,  this.AccessWeekly );
            Entity.Hash( ref hashCode,  this.AccessFort );
            Entity.Hash( ref hashCode,  this.AccessFour );
            Entity.Hash( ref hashCode,  this.AccessMonthly );

            return hashCode;
        }
    }

    /// <summary>
    /// An identifier with no key fields of its own, so instances can only be told apart by type.
    /// </summary>
    public class ViewUserAccessIdentifier : IParentIdentifier
    {
        public string ProjectionType
        {
            get;
            set;
        }

        public int ConcurrencyToken
        {
            get;
            set;
        }

        public int AutoNumber
        {
            get
            {
                // Always returns -1; any value written is discarded.
                return -1;
            }
            set
            {             }
        }

        public virtual object Clone()
        {
            // Returns a new empty identifier; ProjectionType and ConcurrencyToken are not copied.
            ViewUserAccessIdentifier ret = new ViewUserAccessIdentifier
                                        {
                                        };
            return ret;
        }
        public override int GetHashCode()
        {
            // The hash is a constant 37 because there are no key fields to mix in. This agrees
            // with Equals, which treats every instance as equal.
            int hashCode = 37;

            return hashCode;
        }

        private int Hash( object obj )
        {
            if ( obj == null )
            {
                return 0;
            }
            return obj.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if ( obj == null )
            {
                return false;
            }

            // Any non-null ViewUserAccessIdentifier, including a subclass, counts as equal
            // regardless of its ProjectionType or ConcurrencyToken.
            if ( !(obj is ViewUserAccessIdentifier) )
            {
                return false;
            }

            return true;
        }
    }

}
