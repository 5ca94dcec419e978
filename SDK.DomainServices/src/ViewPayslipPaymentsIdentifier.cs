/*
 * Defines a key type whose identity is the single integer Reference. Equals and GetHashCode both
 * look only at Reference, so two instances with the same Reference match as dictionary keys
 * whatever their ProjectionType or ConcurrencyToken, and Clone likewise copies only Reference.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using LinqSpecs;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class ViewPayslipPaymentsIdentifier: IParentIdentifier
    {
        public string ProjectionType
        {
            get;
            set;
        }
        
        public Int32 ConcurrencyToken
        {
            get;
            set;
        }
        
        [AccessColumnSourceAttribute("Reference")]
        public Int32 Reference { get; set; }
        
        public Int32 AutoNumber { get { return -1; } set {} }
        
        public virtual Object Clone()
        {
            return new ViewPayslipPaymentsIdentifier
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
                return 0;
        
            return obj.GetHashCode();
        }
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
        
            // The as-cast turns an object of any other type into null, so comparing with a
            // different identifier type returns false rather than throwing.
            ViewPayslipPaymentsIdentifier instance = obj as ViewPayslipPaymentsIdentifier;
        
            if (instance == null)
                return false;
        
            if (Reference != instance.Reference)
                return false;
            
            return true;
        }
    }
}
