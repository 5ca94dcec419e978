/*
 * Identifies one pension-view row by its Reference column. Equals and GetHashCode both depend on
 * Reference alone, so two identifiers with the same Reference act as the same key. Clone copies
 * only Reference, leaving ProjectionType and ConcurrencyToken at their defaults.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewEmployeePensionsIdentifier
        : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        #region Properties

        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        /// <summary>
        /// Always reads -1 and ignores any assigned value.
        /// </summary>
        public int AutoNumber
        {
            get { return -1; }
            set { ; }
        }

        #endregion

        #region ICloneable Members

        // Non-standard clone implementation.
        public virtual object Clone()
        {
            return new ViewEmployeePensionsIdentifier
            {
                Reference = this.Reference
            };
        }

		#endregion

		#region Protected/Private Utility Functions

		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash(ref hash, Reference);
			return hash;
		}

		private int Hash(object obj)
		{
			return obj == null ? 0 : obj.GetHashCode();
		}
		#endregion

		#region Equality Overrides

		/// <summary>
		/// Null or a different type returns false.
		/// </summary>
		public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var that = obj as ViewEmployeePensionsIdentifier;

            if (that == null)
                return false;

            if (this.Reference != that.Reference) return false;

            return true;
        }

		#endregion

	}
}
