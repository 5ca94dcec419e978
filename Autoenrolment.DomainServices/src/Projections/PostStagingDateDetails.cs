/*
 * Holds the details recorded after a staging date. These are a TPR staging date, TPR advice text,
 * a wizard state string and an AllDone flag. Clone and GetHashCode both cover all four, so a copy
 * hashes the same as its source.
 */
using System;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Projections
{
    public class PostStagingDateDetails : BaseProjectedDomainEntity<PostStagingDateDetailsIdentifier>
    {
        public PostStagingDateDetails(IState state) : base(state) { }
        public override Type EntityType => typeof(PostStagingDateDetailsEntity);
        public DateTime? TPRStagingDate { get; set; }

        public string TPRAdvice { get; set; }

        /// <summary>
        /// Held as a plain string, with no parsing or checking here.
        /// </summary>
        public string WizardState { get; set; }

        public bool AllDone { get; set; }

        /// <summary>
        /// Builds a new instance on the same state with all four values copied.
        /// </summary>
        public override object Clone()
        {
            return new PostStagingDateDetails(State)
            {
                TPRStagingDate=TPRStagingDate,
                TPRAdvice=TPRAdvice,
                WizardState=WizardState,
                AllDone=AllDone
            };
        }

        /// <summary>
        /// Folds the four values into a seed of 37 in declaration order, so any change to any of
        /// them changes the input to the hash.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, TPRStagingDate);
            Hash(ref hash, TPRAdvice);
            Hash(ref hash, WizardState);
            Hash(ref hash, AllDone);

            return hash;
        }
    }
}
