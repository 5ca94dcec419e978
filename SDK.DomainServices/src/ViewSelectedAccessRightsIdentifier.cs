/*
 * Identifies one row by its Int16 Reference alone. Equals, GetHashCode and Clone read only that
 * property, so two identifiers with the same Reference are equal and hash alike whatever their
 * ProjectionType or ConcurrencyToken hold.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewSelectedAccessRightsIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
        #region Identifying properties
        [AccessColumnSource("Reference")]
        public Int16 Reference { get; set; }

        #endregion //Identifying properties

        /// <summary>
        /// Reads always give -1 and assignments are discarded, so no number set from outside
        /// survives.
        /// </summary>
        public Int32 AutoNumber { get => -1; set { } }
        public virtual object Clone()
        {
            // The copy carries Reference alone, which is all that Equals and GetHashCode look at,
            // so the clone compares equal to its source.
            return new ViewSelectedAccessRightsIdentifier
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
            // The as cast turns an object of any other type into null, so comparing against a
            // different identifier class returns false rather than throwing.
            ViewSelectedAccessRightsIdentifier id = obj as ViewSelectedAccessRightsIdentifier;
            if (id == null) return false;
            if (!this.Reference.Equals(id.Reference)) return false;

            return true;
        }

        #endregion //IIdentifier Members
    }
}
