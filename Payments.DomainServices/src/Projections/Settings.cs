namespace Payments.DomainServices.Projections
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;

    /// <summary>
    /// Projection representing a Settings.
    /// </summary>
    public class Settings : BaseProjectedDomainEntity<PaymentsSettingIdentifier>
    {
        /// <summary>
        /// All settings values start at their defaults: null strings and false flags.
        /// </summary>
        public Settings(IState state) :
            base(state)
        {

        }

        /// <summary>
        /// This property exists for database serialization purposes only.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(PaymentsSettingEntity); }
        }

        public string DatasetIdentifier { get; set; }
        public bool PaymentsEnabled { get; set; }
        public bool PayHMRCWithPayments { get; set; }
        public bool ResyncSuggested { get; set; }
        public string CompanyIdentifier { get; set; }

        /// <summary>
        /// Required to support DSL.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Every public property is copied, so the clone is value-equal and hashes the same as
            // the original.
            var clone = new Settings(State)
                            {
                                DatasetIdentifier = DatasetIdentifier,
                                PaymentsEnabled = PaymentsEnabled,
                                PayHMRCWithPayments = PayHMRCWithPayments,
                                ResyncSuggested = ResyncSuggested,
                                CompanyIdentifier = CompanyIdentifier
                            };

            return clone;
        }

        /// <summary>
        /// Override to ensure that the follow 'long-lived' properties are _always_ part of the hashcode, such that we can reliably compare the state
        /// of objects when considering state change scenarios (i.e. changed vs unchanged).
        /// </summary>
        /// <returns>A value that represents the hashcode of the properties of the object.</returns>
        public override int GetHashCode()
        {
            const int hashcode = 37; // Prime number.
            var hash = hashcode;

            // All five properties feed the hash, so changing any one of them counts as a change of
            // state.
            Hash(ref hash, DatasetIdentifier);
            Hash(ref hash, PaymentsEnabled);
            Hash(ref hash, PayHMRCWithPayments);
            Hash(ref hash, ResyncSuggested);
            Hash(ref hash, CompanyIdentifier);

            return hash;
        }
    }
}
