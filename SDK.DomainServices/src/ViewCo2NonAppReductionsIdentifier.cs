/*
 * Identifier for ViewCo2NonAppReductionsEntity rows that holds no key fields. Clone returns a
 * blank instance, GetHashCode is the constant 37, and Equals is true for any non-null instance of
 * this type. As a result, every such identifier acts as the same key.
 */
using System;
using System.ComponentModel.DataAnnotations;

using SDK.CrossCutting;
namespace SDK.DomainServices
{
    public class ViewCo2NonAppReductionsIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
		/// <summary>
		/// AutoNumber reads -1 no matter what is assigned.
		/// </summary>
		public Int32 AutoNumber { get { return -1; } set { } }
        public virtual object Clone()
        {
            return new ViewCo2NonAppReductionsIdentifier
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

            if (!(obj is ViewCo2NonAppReductionsIdentifier))
            {
                return false;
            }
            return true;
        }
    }
}
