/*
 * Identifier for ViewCo2ReductionsEntity rows with no key fields. Clone yields a blank instance,
 * GetHashCode is always 37, and Equals accepts any non-null instance of this type. Every such
 * identifier therefore counts as the same key.
 */
using System;
using System.ComponentModel.DataAnnotations;

using SDK.CrossCutting;
namespace SDK.DomainServices
{
    public class ViewCo2ReductionsIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
		/// <summary>
		/// AutoNumber is fixed at -1, and assignments are discarded.
		/// </summary>
		public Int32 AutoNumber { get { return -1; } set { } }
        public virtual object Clone()
        {
            return new ViewCo2ReductionsIdentifier
            {
            };
        }

        public override int GetHashCode()
        {
            int result = 37;


            return result;
        }

        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            return obj.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ViewCo2ReductionsIdentifier))
            {
                return false;
            }
            return true;
        }
    }
}
