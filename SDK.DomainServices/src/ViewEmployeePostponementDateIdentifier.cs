/*
 * Identifies a ViewEmployeePostponementDateEntity by its integer Reference column alone. Clone,
 * GetHashCode and Equals each look only at Reference, so two separate instances with the same
 * Reference hash and compare equal. ProjectionType and ConcurrencyToken take no part in identity.
 */
using System;

using SDK.CrossCutting;

namespace SDK.DomainServices
{
	/// <summary>Provides information about ViewEmployeePostponementDateIdentifier.</summary>
    public class ViewEmployeePostponementDateIdentifier : IParentIdentifier
    {
        #region Properties

        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        /// <summary>
        /// Reads always return -1 and writes are discarded, so this identifier has no auto-number
        /// of its own.
        /// </summary>
        public int AutoNumber
	    {
            get { return -1; }
            set { ; }
	    }

	    #endregion

        #region Object Overrides

        public virtual object Clone()
        {
            return new ViewEmployeePostponementDateIdentifier() { Reference = this.Reference };
        }

        public override int GetHashCode()
	    {
		    int h = 37;
			
		    Entity.Hash(ref h, this.Reference);
		
		    return h;
	    }

        private int Hash(object obj) { if (obj == null) { return 0; } return obj.GetHashCode(); }

	    /// <summary>Different to reference equals in that it does a property-by-property comparison so that logically equal identifier return as equal even when they are different objects.</summary>
        public override bool Equals(object obj)
	    {
            if (obj == null)
            {
                return false;
            }

            // The as-cast gives null for objects of other types, so they compare unequal instead
            // of throwing; instances of derived classes pass this check.
            ViewEmployeePostponementDateIdentifier toCompare = obj as ViewEmployeePostponementDateIdentifier;

            if (toCompare == null)
            {
                return false;
            }

            if (this.Reference != toCompare.Reference) { return false; }

		    return true;
	    }
        #endregion
    }
}
