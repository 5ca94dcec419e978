/*
 * Identifies a view-update-history record by its Reference number. Equality, hashing and cloning
 * look only at Reference, so identifiers that differ just in ProjectionType or ConcurrencyToken
 * compare equal and share a hash code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;


namespace SDK.DomainServices
{
    public class ViewUpdateHistoryIdentifier : IParentIdentifier, IIdentifier, ICloneable
    {
        #region System

        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        /// <summary>
        /// Reads always return -1 and assignments are discarded.
        /// </summary>
        public int AutoNumber { get { return -1; } set { } }

        #endregion


        #region Entity

        public virtual object Clone()
        {
            // Only Reference is copied, so the clone's ProjectionType is null and its
            // ConcurrencyToken is 0.
            return new ViewUpdateHistoryIdentifier
                   {
                       Reference = this.Reference,
                   };
        }

        public override int GetHashCode()
        {
            // Seeded at 37 and mixed with Reference alone, matching what Equals compares.
            var hash = 37;
            Entity.Hash(ref hash, (object)Reference);
            return hash;
        }

        private int Hash(object obj)
        {
            if (obj == null)
                return 0;
            return obj.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var t = obj as ViewUpdateHistoryIdentifier;
            if (t == null)
                return false;

            if (this.Reference != t.Reference)
                return false;

            return true;
        }

        #endregion
    }
}
