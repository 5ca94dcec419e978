/*
 * Identifies a record solely by its integer Reference. Equality, the hash code and Clone all rely
 * on Reference alone. AutoNumber is fixed at -1 and ignores any assignment.
 */
namespace SDK.DomainServices
{
    #region using

    using System;
    using System.ComponentModel.DataAnnotations;
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;
    #endregion

    public class ViewEmployeeHistoryIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        public virtual object Clone()
        {
            // The clone copies only Reference, so ProjectionType comes back null and
            // ConcurrencyToken comes back 0.
            return new ViewEmployeeHistoryIdentifier()
            {
                Reference = Reference,
            };
        }

        public int AutoNumber
        {
            get
            {
                return -1;
            }
            set
            {
                //do nothing.
            }
        }

        public override int GetHashCode()
        {
            // The hash is seeded at 37 and folds in only Reference, which keeps it consistent with
            // Equals.
            int hash = 37;

            Entity.Hash(ref hash, this.Reference);
            return hash;
        }

        private int Hash(Object obj)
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

            // A different runtime type makes the cast give null, so the comparison returns false.
            ViewEmployeeHistoryIdentifier other = obj as ViewEmployeeHistoryIdentifier;

            if (other == null)
            {
                return false;
            }

            // Instances that differ only in ProjectionType or ConcurrencyToken still compare
            // equal.
            if (this.Reference != other.Reference)
            {
                return false;
            }

            return true;
        }
    }
    public class ViewEmployeeLoanHistoryEntityMetadata
    {
    }
}
