using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
		/// <summary>
		/// Read-only projection of one loan type. It holds a description, an amount, NDR,
		/// TransferP11D and a custom report order.
		/// </summary>
		public class ViewLoanTypesProjection : BaseProjectedDomainEntity<ViewLoanTypesIdentifier>
		{
	        
	        public ViewLoanTypesProjection(IState state) : base(state) {}
			
			public override Type EntityType {
			    get { return typeof(ViewLoanTypesEntity); }
			}
			
	        /// <summary>
	        /// Clones the current instance with the values exposed in the public API.
	        /// Private properties remain the same since they are the responsiblity of the class implementor.
	        /// </summary>
            public override object Clone()
            {
				// Only these five public values are copied, and the clone keeps the same state
				// object.
				return new ViewLoanTypesProjection(this.State) 
				{
					Description = Description,
					Amount = Amount,
					NDR = NDR,
					TransferP11D = TransferP11D,
					CustomReportOrder = CustomReportOrder,
				};
            }

			/// <summary>
			/// Returns a stable hash code.
			/// </summary>
			public override int GetHashCode()
			{
				// Unchecked arithmetic lets the running value wrap on overflow instead of
				// throwing; the field order fixes the result.
				unchecked
				{
					int hash = 37;
					Hash(ref hash, Description);
					Hash(ref hash, Amount);
					Hash(ref hash, NDR);
					Hash(ref hash, TransferP11D);
					Hash(ref hash, CustomReportOrder);
					return hash;
				}
			}

		
			#region Properties

			public virtual System.String Description { get; set; }
			public virtual System.Nullable<System.Double> Amount { get; set; }
			public virtual System.Nullable<System.Double> NDR { get; set; }
			/// <summary>
			/// TransferP11D is a nullable Int32 rather than a Boolean, so null is a third possible
			/// value.
			/// </summary>
			public virtual System.Nullable<System.Int32> TransferP11D { get; set; }
			public virtual System.Nullable<System.Int16> CustomReportOrder { get; set; }
			#endregion

		}
	
}
