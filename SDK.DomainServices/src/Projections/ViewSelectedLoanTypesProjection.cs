/*
 * Holds one loan-type row of five values. Clone copies all five onto a new instance sharing the
 * same State, and GetHashCode folds them in declaration order from the seed 37 through
 * Entity.Hash.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewSelectedLoanTypesProjection : BaseProjectedDomainEntity<ViewSelectedLoanTypesIdentifier>
    {
        public ViewSelectedLoanTypesProjection(IState state) : base(state) { }

        public override Type EntityType => typeof (ViewSelectedLoanTypesEntity);
        
        public override object Clone()
		{
			return new ViewSelectedLoanTypesProjection(State)
			{
				Description = Description,
				Amount = Amount,
				NDR = NDR,
				TransferP11D = TransferP11D,
				CustomReportOrder = CustomReportOrder
			};
        }

        /// <summary>
        /// The result depends only on the five listed values, so two instances holding equal values
        /// make identical Entity.Hash calls.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
	        Entity.Hash(ref hash, Description);
            Entity.Hash(ref hash, Amount);
            Entity.Hash(ref hash, NDR);
            Entity.Hash(ref hash, TransferP11D);
            Entity.Hash(ref hash, CustomReportOrder);
	
	        return hash;
        }
	public virtual String Description { get; set; }
	/// <summary>
	/// Amount and NDR are nullable doubles, so null stays distinct from 0.0.
	/// </summary>
	public virtual Double? Amount { get; set; }
	public virtual Double? NDR { get; set; }
	public virtual Int32? TransferP11D { get; set; }
	public virtual Int16? CustomReportOrder { get; set; }
    }
}
