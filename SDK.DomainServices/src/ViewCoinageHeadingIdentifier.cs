/*
 * Identifier for ViewCoinageHeadingEntity rows with no key fields. Clone gives a blank instance,
 * GetHashCode is always 37, and Equals is true for any non-null instance of this type. So every
 * such identifier behaves as the same key.
 */
using System;
using System.ComponentModel.DataAnnotations;

using SDK.CrossCutting;
namespace SDK.DomainServices
{
    public class ViewCoinageHeadingIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
		/// <summary>
		/// AutoNumber always returns -1, and the setter ignores its value.
		/// </summary>
		public Int32 AutoNumber { get { return -1; } set { } }
        public virtual object Clone()
        {
            return new ViewCoinageHeadingIdentifier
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

            if (!(obj is ViewCoinageHeadingIdentifier))
            {
                return false;
            }
            return true;
        }
    }
}
