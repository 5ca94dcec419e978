namespace SDK.DomainServices
{
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// This implements IIdentifier rather than IParentIdentifier, so a band cannot act as a parent.
    /// Its key is a plain auto number.
    /// </summary>
    public class AutoEnrolmentBandIdentifier : IIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        public int AutoNumber { get; set; }

        public virtual object Clone()
        {
            return new AutoEnrolmentBandIdentifier()
            {
                AutoNumber = this.AutoNumber
            };
        }

        public override bool Equals(object obj)
        {
            var other = obj as AutoEnrolmentBandIdentifier;
            return other != null && other.AutoNumber == this.AutoNumber;
        }

        /// <summary>
        /// Equals compares AutoNumber, so two keys with the same AutoNumber compare equal
        /// and their hashes match.
        /// </summary>
        public override int GetHashCode()
        {
            // Overflow is okay; just wrap around
            int hash = 37;

            Entity.Hash(ref hash, this.AutoNumber);

            return hash;
        }
    }
}
