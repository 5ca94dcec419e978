/*
 * Identifies a cash-analysis row by one Int32 Reference, which is bound to the Reference column.
 * Equals, GetHashCode and Clone all use Reference alone. So two identifiers with the same
 * Reference act as one key even when their ProjectionType or ConcurrencyToken differ.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
namespace SDK.DomainServices
{
    public class ViewCashAnalysisIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
    [AccessColumnSource("Reference")]
        public Int32 Reference { get; set; }
		/// <summary>
		/// AutoNumber always reads -1, and the setter discards whatever is assigned.
		/// </summary>
		public Int32 AutoNumber { get { return -1; } set { } }
        /// <summary>
        /// The copy carries only Reference, so ProjectionType starts as null and ConcurrencyToken
        /// as 0 in the clone.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewCashAnalysisIdentifier
            {
                Reference = this.Reference,
            };
        }

        public override int GetHashCode()
        {
            int result = 37;

            Entity.Hash(ref result, Reference);

            return result;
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

            ViewCashAnalysisIdentifier identifier = obj as ViewCashAnalysisIdentifier;
            if ((object)identifier == null)
            {
                return false;
            }

            if (this.Reference != identifier.Reference)
            {
                return false;
            }
            return true;
        }
    }
}
