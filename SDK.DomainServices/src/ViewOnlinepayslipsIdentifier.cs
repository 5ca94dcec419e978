/*
 * Holds a three-part key made of Uuid, Paye and ProcessPeriod. Equals compares exactly these three
 * values, and GetHashCode folds the same three through Entity.Hash starting from 37, so the hash
 * rests on the same values that Equals checks.
 */
namespace SDK.DomainServices
{
    using SDK.CrossCutting;
    using System.Xml.Serialization;

    public class ViewOnlinepayslipsIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        [AccessColumnSourceAttribute("uuid")]
		public string Uuid{ get; set; }

        [AccessColumnSourceAttribute("paye")]
		public string Paye{ get; set; }

        [AccessColumnSourceAttribute("processPeriod")]
		public short ProcessPeriod{ get; set; }

        /// <summary>
        /// Always reads as -1 and discards any value assigned to it.
        /// </summary>
        public int AutoNumber
        {
            get { return -1; }
            set { }
        }

        /// <summary>
        /// Only the three key values are copied; ProjectionType and ConcurrencyToken keep their
        /// defaults in the copy.
        /// </summary>
        public virtual object Clone()
        {
            ViewOnlinepayslipsIdentifier result = new ViewOnlinepayslipsIdentifier();
			result.Uuid = this.Uuid;
			result.Paye = this.Paye;
			result.ProcessPeriod = this.ProcessPeriod;

			return result;
        }

        public override int GetHashCode()
        {
            int hash = 37;
			Entity.Hash(ref hash, this.Uuid);
			Entity.Hash(ref hash, this.Paye);
			Entity.Hash(ref hash, this.ProcessPeriod);
            return hash;
        }

        /// <summary>
        /// Gives 0 for null and otherwise the object's own hash code.
        /// </summary>
        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return obj.GetHashCode();
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ViewOnlinepayslipsIdentifier other = obj as ViewOnlinepayslipsIdentifier;
            if (other == null)
            {
                return false;
            }
            
            // String inequality compares by value and is case-sensitive, so two null Uuids count
            // as equal.
            if (this.Uuid != other.Uuid) 
			{
				return false;
			}
			if (this.Paye != other.Paye) 
			{
				return false;
			}
			if (this.ProcessPeriod != other.ProcessPeriod) 
			{
				return false;
			}

            return true;
        }
    }
}
