/*
 * Identifies one holiday-scheme row by its Int32 Reference alone. Equals compares only Reference,
 * GetHashCode folds only Reference into the seed 37, and Clone copies only Reference, so a clone
 * equals its source whatever ProjectionType and ConcurrencyToken hold.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewSelectedHolidaySchemesIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
        #region Identifying properties
        [AccessColumnSource("Reference")]
        public Int32 Reference { get; set; }

        #endregion //Identifying properties

        /// <summary>
        /// Fixed at -1 on read; writes are thrown away.
        /// </summary>
        public Int32 AutoNumber { get => -1; set { } }
        public virtual object Clone()
        {
            return new ViewSelectedHolidaySchemesIdentifier
            {
                Reference = this.Reference,
            };
        }

        #region IIdentifier Members
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.Reference);

            return hash;
        }

        int Hash(object obj)
        {
            if (obj == null) return 0;
            return obj.GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            ViewSelectedHolidaySchemesIdentifier id = obj as ViewSelectedHolidaySchemesIdentifier;
            if (id == null) return false;
            // A Reference of 0, the int default, matches any other identifier left at 0, so two
            // unset identifiers compare equal.
            if (!this.Reference.Equals(id.Reference)) return false;

            return true;
        }

        #endregion //IIdentifier Members
    }
}
