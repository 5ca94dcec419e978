/*
 * Key for ViewP14Entity. Equality and hashing use Reference alone, so two identifiers with the
 * same Reference are equal whatever their ProjectionType or ConcurrencyToken. Clone copies only
 * Reference.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewP14Identifier : IParentIdentifier
    {

        public String ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }
        [AccessColumnSource("Reference")]
        public Int32 Reference { get; set; }
        /// <summary>
        /// Always reads -1 and discards anything assigned.
        /// </summary>
        public Int32 AutoNumber
        {
            get { return -1; }
            set { }
        }

        public virtual object Clone()
        {
            return new ViewP14Identifier
            {
                Reference = this.Reference
            };
        }

        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, this.Reference);

            return hash;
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

            var otherObj = obj as ViewP14Identifier;

            if (otherObj == null)
            {
                return false;
            }

            // Only Reference decides equality, which matches GetHashCode, since that also reads
            // only Reference.
            if (this.Reference != otherObj.Reference)
            {
                return false;
            }

            return true;
        }
    }
}
