/*
 * An identifier keyed by a single integer, Reference, which is mapped to the "Reference" column.
 * Equals and GetHashCode depend only on Reference, so ProjectionType and ConcurrencyToken never
 * affect equality. AutoNumber reads as -1 and ignores writes.
 */
#region using

using System.ComponentModel.DataAnnotations;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

#endregion

namespace SDK.DomainServices
{
    public class ViewUpdatesIdentifier : IParentIdentifier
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

        [AccessColumnSource( "Reference" )]
        public int Reference
        {
            get;
            set;
        }

        /// <summary>
        /// Always returns -1; any value written is discarded.
        /// </summary>
        public int AutoNumber
        {
            get
            {
                return -1;
            }
            set
            {             }
        }

        public virtual object Clone()
        {
            // Only Reference is copied, so the clone has a null ProjectionType and a
            // ConcurrencyToken of 0. It still equals the original.
            ViewUpdatesIdentifier ret = new ViewUpdatesIdentifier
                                        {
                                                Reference = this.Reference
                                        };
            return ret;
        }
        public override int GetHashCode()
        {
            // Only Reference is folded into the seed of 37. Identifiers that are equal under
            // Equals therefore always share a hash.
            int hashCode = 37;

            Entity.Hash( ref hashCode,  this.Reference );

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

            // Any object that is not a ViewUpdatesIdentifier becomes null here and compares
            // unequal.
            ViewUpdatesIdentifier id = obj as ViewUpdatesIdentifier;

            if ( id == null )
            {
                return false;
            }
            if ( this.Reference != id.Reference )
            {
                return false;
            }

            return true;
        }
    }

}
