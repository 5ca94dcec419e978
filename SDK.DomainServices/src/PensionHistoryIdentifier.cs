using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Composite key of a pension history row: history reference, scheme reference and joining
    /// date. Equality and hashing use these three values only.
    /// </summary>
    public class PensionHistoryIdentifier : IParentIdentifier
    {
        /// <summary>
        /// Gets or sets the projection type for this object.
        /// </summary>
        public string ProjectionType { get; set; }

        /// <summary>
        /// Gets or sets the concurrency token for this entity.
        /// </summary>
        public int ConcurrencyToken { get; set; }
        /// <summary>
        /// Description: Table: Pension History (Table) , Field: Reference (ReferenceOrRandomKey)
        /// </summary>
        [AccessColumnSource(@"HistoryRef")]
        public string HistoryRef { get; set; }


        /// <summary>
        /// Description: Table: Pension History (Table) , Field: Scheme Reference (Long)
        /// </summary>
        [AccessColumnSource(@"SchemeRef")]
        public int SchemeRef { get; set; }


        /// <summary>
        /// Description: Table: Pension History (Table) , Field: Joined Scheme (DateOrDateTime)
        /// </summary>
        [AccessColumnSource(@"JoinedScheme")]
        public System.DateTime JoinedScheme { get; set; }


        /// <summary>
        /// Always reads -1, and assignments are discarded, so this key never carries an auto
        /// number.
        /// </summary>
        public int AutoNumber { get { return -1; } set {} }


        /// <summary>
        /// Gets a cloned copy of this entity.
        /// </summary>
        public virtual object Clone()
        {
            // Copies only the three key columns; ProjectionType and ConcurrencyToken start at
            // their defaults in the clone.
            PensionHistoryIdentifier clone = new PensionHistoryIdentifier
            {
                HistoryRef = HistoryRef,
                SchemeRef = SchemeRef,
                JoinedScheme = JoinedScheme,
            };

            return clone;
        }


        /// <summary>
        /// Gets a value that is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode()
        {
			int hash = 37;
			
			// Uses the same three fields as Equals, so equal identifiers always hash alike.
			Entity.Hash(ref hash, HistoryRef);
			Entity.Hash(ref hash, SchemeRef);
			Entity.Hash(ref hash, JoinedScheme);

            return hash;
        }

        /// <summary>
        /// Null maps to 0 so a missing value can be hashed without throwing.
        /// </summary>
        private int Hash(object obj)
        {
            if (obj == null)
                return 0;

            return obj.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            PensionHistoryIdentifier candidate = obj as PensionHistoryIdentifier;
            if (candidate == null)
                return false;

            // Ordinal string comparison: references differing only in case are treated as
            // different keys, and two null references are equal.
            if (HistoryRef != candidate.HistoryRef)
                return false;

            if (SchemeRef != candidate.SchemeRef)
                return false;

            // DateTime equality compares ticks only, so equal instants with different Kind values
            // still match.
            if (JoinedScheme != candidate.JoinedScheme)
                return false;

            return true;
        }



    }
}
