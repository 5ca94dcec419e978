using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Composite key of MailItemID and FormCategory. Both must match for equality.
    /// </summary>
    public class MailItemIdentifier : IParentIdentifier, IIdentifier, ICloneable
    {
        
        public string ProjectionType{ get;set;}
        
        public int ConcurrencyToken{ get;set;}

        [AccessColumnSource("MailItemID")]
        public System.Int32 MailItemID{ get;set;}

        [AccessColumnSource("FormCategory")]
        public System.Int32 FormCategory{ get;set;}


        /// <summary>
        /// Neither key part is treated as generated, so this always reads -1 and ignores any value
        /// set.
        /// </summary>
        public Int32 AutoNumber
        {
            get { return -1; }
            set { }
        }
        

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// See ICloneable in .NET Framework.
        /// </summary>
        public virtual object Clone()
        {
            // Both key parts are copied, and the projection and token are reset.
            return new MailItemIdentifier
            {
                MailItemID = this.MailItemID, 
                FormCategory = this.FormCategory, 
            };
        }


        /// <summary>
        /// The hash order follows the Equals order, MailItemID then FormCategory.
        /// </summary>
        public override int GetHashCode()
        {
            // Constants used to lessen likelihood of functionally different instances having the same hash code
            const int FirstPrime = 37;

            int hashCode=FirstPrime;
            
            Entity.Hash(ref hashCode, this.MailItemID);

            Entity.Hash(ref hashCode, this.FormCategory);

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
        /// Both fields are compared. The same MailItemID under a different FormCategory is a
        /// different identifier.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            // See if the comparand is null
            if (obj == null)
            {
                return false;
            }

            var comparand = obj as MailItemIdentifier;

            // Return false if it is either null or of an unequal object type
            if (comparand == null)
            {
                return false;
            }

            //Core Properties

            if (this.MailItemID != comparand.MailItemID)
            {
                return false;
            }

            if (this.FormCategory != comparand.FormCategory)
            {
                return false;
            }
            return true;
        }
    }
}
