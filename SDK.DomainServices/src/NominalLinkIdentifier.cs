/*
 * Identifies a nominal link row by its TranDate alone: Clone, GetHashCode and Equals all use only
 * that field, so two identifiers with the same TranDate count as the same key whatever their
 * ProjectionType or ConcurrencyToken.
 */
using System;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{                                                   
    public class NominalLinkIdentifier : IParentIdentifier
    {
        #region IIdentifier Members

        public string ProjectionType { get; set; }
		
		public int ConcurrencyToken { get; set; }
		
		[AccessColumnSource("TranDate")]
        public DateTime TranDate { get; set; }
				
		/// <summary>
		/// Always reads as -1 and silently discards writes.
		/// </summary>
		public int AutoNumber { get { return -1; } set {} }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// The copy leaves ProjectionType and ConcurrencyToken at their defaults.
        /// </summary>
        public virtual object Clone()
        {
            return new NominalLinkIdentifier
            {
                TranDate = this.TranDate			};
        }

        #endregion
		
		#region GetHashCode/Equals override
        public override int GetHashCode()
        {
            int hash = 37;
            
			Entity.Hash(ref hash, this.TranDate);
			
			return hash;
        }

        int Hash(object obj)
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
                return false;

            NominalLinkIdentifier other = obj as NominalLinkIdentifier;
            if (other == null)
                return false;

            // DateTime inequality compares ticks only, so values differing just in Kind still
            // count as equal.
            if (this.TranDate != other.TranDate)
                return false;

            return true;
        }
		#endregion
    }
}
