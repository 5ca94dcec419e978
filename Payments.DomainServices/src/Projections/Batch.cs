/*
 * Projection of a payment batch, identified by a PaymentsBatchReferenceIdentifier and backed by
 * PaymentsBatchReferenceEntity. It carries the batch reference and creation date, and gets its
 * payments through the IBatchNavigation held by the base class.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Payments.DomainServices.Projections
{
    public class Batch : BaseProjectedDomainEntity<PaymentsBatchReferenceIdentifier>

    {
        public Batch(IState state)
            : base(state)
        {
        }

        public string BatchReference { get; set; }

        public DateTime? DateCreated { get; set; }

        public IBatchNavigation Navigation
        {
            get { return base.Navigation as IBatchNavigation; }
        }
        public override Type EntityType
        {
            get { return typeof(PaymentsBatchReferenceEntity); }
        }

        /// <summary>
        /// The copy is given only State, BatchReference and DateCreated; UID is not assigned here.
        /// </summary>
        public override object Clone()
        {
            return new Batch(State)
            {
                BatchReference = BatchReference,
                DateCreated = DateCreated    
            };
        }

        /// <summary>
        /// The hash starts at 37 and folds in BatchReference and then DateCreated through
        /// Entity.Hash. UID is left out, so two batches with the same reference and date get the
        /// same hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.BatchReference);
            Entity.Hash(ref hash, this.DateCreated);
            return hash;
        }

        /// <summary>
        /// Null when UID is not a PaymentsBatchReferenceIdentifier, and also when UID is null.
        /// </summary>
        public int? BatchReferenceId
        {
            get { return (UID as PaymentsBatchReferenceIdentifier)?.ID; }
        }

        public ICollection<Payment> Payments()
        {
            return Navigation.Payments();
        }
    }
}
