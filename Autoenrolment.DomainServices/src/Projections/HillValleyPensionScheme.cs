/*
 * Holds a pension scheme's description, provider details, qualifying flag, pension type, earnings
 * basis flag and optional provider value, keyed by the scheme identifier. Navigation is narrowed
 * to the pension-scheme interface with `as`, so it is null when the base supplies another type.
 * Clone and GetHashCode cover the same eight properties and leave out Reference.
 */
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;
using SDK.CrossCutting;

namespace Autoenrolment.DomainServices.Projections
{
    public class HillValleyPensionScheme : BaseProjectedDomainEntity<PensionSchemeIdentifier>
    {
        public HillValleyPensionScheme(IState state) : base(state) {}

        public override Type EntityType => typeof(PensionSchemeEntity);

        /// <summary>
        /// Null when the base navigation is not an IPensionSchemeNavigation.
        /// </summary>
        public new IPensionSchemeNavigation Navigation
        {
            get => base.Navigation as IPensionSchemeNavigation;
        }

        public string PensionDescription { get; set; }
        public string ProviderName { get; set; }
        public bool QualifyingScheme { get; set; }
        public PensionTypes PensionType { get; set; }
        public string ProvidersReference { get; set; }
        public bool UseQualifyingEarnings { get; set; }
        /// <summary>
        /// Nullable, so a scheme may carry no provider value at all.
        /// </summary>
        public AEProvider? AEProvider { get; set; }

        public string Provider { get; set; }
        public int Reference { get; set; }

        /// <summary>
        /// Builds a PensionScheme, not this type, from the eight descriptive properties. Reference
        /// is not carried into the copy.
        /// </summary>
        public override object Clone()
        {
            return new PensionScheme(this.State)
            {
                PensionDescription=this.PensionDescription,
                ProviderName=this.ProviderName,
                QualifyingScheme=this.QualifyingScheme,
                PensionType=this.PensionType,
                ProvidersReference=this.ProvidersReference,
                UseQualifyingEarnings=this.UseQualifyingEarnings,
                AEProvider=this.AEProvider,
                Provider=this.Provider
            };
        }

        /// <summary>
        /// Folds the same eight properties into a seed of 37 in a fixed order. Schemes that differ
        /// only in Reference therefore hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Entity.Hash(ref hash, PensionDescription);
            Entity.Hash(ref hash, ProviderName);
            Entity.Hash(ref hash, QualifyingScheme);
            Entity.Hash(ref hash, PensionType);
            Entity.Hash(ref hash, ProvidersReference);
            Entity.Hash(ref hash, UseQualifyingEarnings);
            Entity.Hash(ref hash, AEProvider);
            Entity.Hash(ref hash, Provider);

            return hash;
        }
    }
}
