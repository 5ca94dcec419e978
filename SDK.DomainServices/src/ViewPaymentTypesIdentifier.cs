/*
 * Identifies the payment-types view without any key value. Clone returns a blank instance,
 * GetHashCode always returns 37, and Equals is true for every non-null ViewPaymentTypesIdentifier,
 * so all instances are interchangeable as keys. AutoNumber reads -1 and ignores writes.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using LinqSpecs;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// There are no comments for ViewPaymentTypesIdentifier in the schema.
    /// </summary>
    public class ViewPaymentTypesIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        public int AutoNumber
        {
            get { return -1; }
            set {; }
        }

        public virtual object Clone()
        {
            var id = new ViewPaymentTypesIdentifier();

            return id;
        }

        public override int GetHashCode()
        {
            int hash = 37;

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

            // The as cast yields null for objects of any other type, which then return false; no
            // fields are compared.
            ViewPaymentTypesIdentifier v = obj as ViewPaymentTypesIdentifier;

            if (v == null)
                return false;

            return true;
        }

    }

}
