/*
 * Identifier type that carries no key fields. Clone yields an empty new instance. Equals accepts
 * any non-null instance of this same class as equal. GetHashCode always returns the seed 37, which
 * keeps hashing consistent with that equality. ProjectionType and ConcurrencyToken are ignored by
 * both. AutoNumber reads -1 and its setter does nothing.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewStudentLoanPlanTypeIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }
        public int AutoNumber { get { return -1; } set { } }
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>ViewStudentLoanPlanTypeIdentifier</returns>
        public virtual object Clone()
        {
            return new ViewStudentLoanPlanTypeIdentifier()
            {
            };
        }

        public override int GetHashCode()
        {
            int hash = 37;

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

            ViewStudentLoanPlanTypeIdentifier identifier = obj as ViewStudentLoanPlanTypeIdentifier;
            if (identifier == null)
            {
                return false;
            }

            return true;
        }
    }
}
