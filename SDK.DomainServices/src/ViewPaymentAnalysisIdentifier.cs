/*
 * Keys a payment-analysis view row by its integer Reference alone. Clone copies just Reference,
 * and Equals and GetHashCode look only at Reference. So two identifiers with equal Reference match
 * as dictionary or set keys even if ProjectionType or ConcurrencyToken differ, and a clone drops
 * those two values.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices;
using LinqSpecs;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// There are no comments for ViewPaymentAnalysisIdentifier in the schema.
    /// </summary>
    public class ViewPaymentAnalysisIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
        public int Reference
        {
            get;
            set;
        }

        public int AutoNumber
        {
            // Fixed at -1, and writes are discarded, so AutoNumber never carries a value.
            get { return -1; }
            set {; }
        }

        public virtual object Clone()
        {
            var id = new ViewPaymentAnalysisIdentifier();

            id.Reference = Reference;

            return id;
        }

        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, Reference);

            return hash;
        }

        private int Hash(Object obj)
        {
            if (obj == null)
            {
                return (0);
            }

            return (obj.GetHashCode());
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;

            ViewPaymentAnalysisIdentifier v = obj as ViewPaymentAnalysisIdentifier;

            if (v == null)
                return false;

            if (this.Reference != v.Reference)
            {
                return false;
            }

            return true;
        }

    }

}
