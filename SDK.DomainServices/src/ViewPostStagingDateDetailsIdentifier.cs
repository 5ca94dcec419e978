/*
 * Identifies a post staging date details row but holds no key field. Equals returns true for any
 * non-null instance of this type, and GetHashCode always returns 37, so every identifier of this
 * type counts as the same key. Clone returns a new instance in which ProjectionType is null and
 * ConcurrencyToken is 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using LinqSpecs;
using SDK.CrossCutting;






namespace SDK.DomainServices
{
	public class ViewPostStagingDateDetailsIdentifier : IParentIdentifier, IIdentifier, ICloneable
	{
		public string ProjectionType { get; set; }

		public int ConcurrencyToken { get; set; }

		/// <summary>
		/// Always reads -1; values written to it are discarded.
		/// </summary>
		public int AutoNumber
		{
			get { return -1; }
			set { }
		}

        public virtual object Clone()
        {
            return new ViewPostStagingDateDetailsIdentifier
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
            return obj.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ViewPostStagingDateDetailsIdentifier compareTo = obj as ViewPostStagingDateDetailsIdentifier;

            if (compareTo == null)
            {
                return false;
            }

            return true ;
        }

	}
}
