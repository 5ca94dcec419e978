using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Composite key of HistoryRef and Instance. Instance doubles as the AutoNumber, which suggests
    /// it is the database-generated part.
    /// </summary>
    public class LoanHistoryIdentifier : IParentIdentifier, IIdentifier, ICloneable
    {
        
        public string ProjectionType{ get;set;}
        
        public int ConcurrencyToken{ get;set;}

        [AccessColumnSource("HistoryRef")]
        public System.String HistoryRef{ get;set;}

        [AccessColumnSource("Instance")]
        public System.Int32 Instance{ get;set;}


        /// <summary>
        /// Maps straight to Instance, so assigning a generated number overwrites Instance.
        /// </summary>
        public Int32 AutoNumber
        {
            get { return this.Instance; }
            set { this.Instance = value; }
        }
        

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// See ICloneable in .NET Framework.
        /// </summary>
        public virtual object Clone()
        {
            // ProjectionType and ConcurrencyToken are not carried over into the clone.
            return new LoanHistoryIdentifier
            {
                HistoryRef = this.HistoryRef, 
                Instance = this.Instance, 
            };
        }


        /// <summary>
        /// Hashes the same two fields that Equals compares, in a fixed order, so equal keys give
        /// equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            // Constants used to lessen likelihood of functionally different instances having the same hash code
            const int FirstPrime = 37;

            int hashCode=FirstPrime;
            
            Entity.Hash(ref hashCode, this.HistoryRef);

            Entity.Hash(ref hashCode, this.Instance);

            return hashCode;
        }
        private int Hash(object obj)
        {

            // Checks whether the object is null before invoking the GetHashCode method
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        /// <summary>
        /// HistoryRef is compared with string equality, which is ordinal and case-sensitive. Two
        /// null refs count as equal.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            // See if the comparand is null
            if (obj == null)
            {
                return false;
            }

            var comparand = obj as LoanHistoryIdentifier;

            // Return false if it is either null or of an unequal object type
            if (comparand == null)
            {
                return false;
            }

            //Core Properties

            if (this.HistoryRef != comparand.HistoryRef)
            {
                return false;
            }

            if (this.Instance != comparand.Instance)
            {
                return false;
            }
            return true;
        }
    }
}
