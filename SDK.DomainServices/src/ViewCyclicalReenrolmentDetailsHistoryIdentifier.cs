/*
 * An identifier with no key fields: every instance hashes to 37 and equals every other instance of
 * its type, so any two such identifiers are interchangeable in comparisons. AutoNumber is fixed at
 * -1 and ignores writes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class ViewCyclicalReenrolmentDetailsHistoryIdentifier : IParentIdentifier, IIdentifier, ICloneable
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        public int AutoNumber
        {
            get { return -1; }
            set { }
        }

        /// <summary>
        /// Returns a blank instance; ProjectionType and ConcurrencyToken are not copied.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewCyclicalReenrolmentDetailsHistoryIdentifier
            {
            };
        }

        public override int GetHashCode()
        {
            int hash = 37;


            return hash;
        }

        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return obj.GetHashCode();
            }
        }

        /// <summary>
        /// Any non-null object of this type, or of a subclass of it, compares equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ViewCyclicalReenrolmentDetailsHistoryIdentifier))
            {
                return false;
            }


            return true;
        }
    }
}
