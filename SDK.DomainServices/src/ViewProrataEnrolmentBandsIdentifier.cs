/*
 * Identifies one pro-rata enrolment bands row by its integer Reference. Equals needs a non-null
 * instance of this type with the same Reference, and GetHashCode hashes only Reference, so the two
 * agree. Clone copies Reference alone, which resets ProjectionType to null and ConcurrencyToken to
 * 0 in the copy.
 */
using System;
using System.ComponentModel.DataAnnotations;
using LinqSpecs;
using SDK.CrossCutting;






namespace SDK.DomainServices
{
	public class ViewProrataEnrolmentBandsIdentifier : IParentIdentifier, IIdentifier, ICloneable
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
            return new ViewProrataEnrolmentBandsIdentifier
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

            ViewProrataEnrolmentBandsIdentifier compareTo = obj as ViewProrataEnrolmentBandsIdentifier;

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
