/*
 * Identifies one post-graduate loan rates row by its integer Reference alone. Equals, GetHashCode
 * and Clone all use only Reference, so ProjectionType and ConcurrencyToken play no part in
 * identity. For example, two instances with Reference 5 and ConcurrencyToken 1 and 2 are equal and
 * hash alike.
 */
using System;
using System.ComponentModel.DataAnnotations;
using LinqSpecs;
using SDK.CrossCutting;






namespace SDK.DomainServices
{
	public class ViewPostGraduateLoanRatesIdentifier : IParentIdentifier, IIdentifier, ICloneable
	{
		public string ProjectionType { get; set; }

		public int ConcurrencyToken { get; set; }

		[AccessColumnSource("Reference")]
		public int Reference { get; set; }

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
            return new ViewPostGraduateLoanRatesIdentifier
            {
				Reference = this.Reference,
            };
        }

        public override int GetHashCode()
        {
            int hash = 37;

			Entity.Hash(ref hash, this.Reference);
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

            // Using as rejects objects of unrelated types without throwing, but it still accepts
            // instances of derived types.
            ViewPostGraduateLoanRatesIdentifier compareTo = obj as ViewPostGraduateLoanRatesIdentifier;

            if (compareTo == null)
            {
                return false;
            }

			if (this.Reference != compareTo.Reference)
            {
                return false;
            }

            return true ;
        }

	}
}
