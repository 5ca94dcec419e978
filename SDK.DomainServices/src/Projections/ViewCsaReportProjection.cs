using System;

using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// A auto-generated Projection
	/// </summary>
	public class ViewCsaReportProjection : BaseProjectedDomainEntity<ViewCsaReportIdentifier>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ViewCsaReportProjection"/> class.
		/// </summary>
		/// <param name="state">The state this Projection should represent.</param>
		public ViewCsaReportProjection(IState state) : base(state)
		{
		}

		/// <summary>
		/// Establishes the type of the ProjectionOf entity.
		/// </summary>
		public override Type EntityType
		{
			// Constant mapping to the projected entity type.
			get { return typeof(ViewCsaReportEntity); }
		}

		/// <summary>
		/// Returns a deep copy of this object.
		/// </summary>
		/// <returns>A System.Object that is a deep copy of this object.</returns>
		public override object Clone()
		{
			// Copies the report row onto a new instance that shares this State. The amounts appear
			// both as strings (Pounds, Pence and the totals) and as nullable doubles, and each is
			// copied as it stands, with no conversion between the two forms.
			return new ViewCsaReportProjection(State)
			       	{
			       		Pounds = Pounds, 
			       		Pence = Pence, 
			       		NormalAmount = NormalAmount, 
			       		ActualAmount = ActualAmount, 
			       		NINumber = NINumber, 
			       		CSAReference = CSAReference, 
			       		PageNumber = PageNumber, 
			       		PageTotal = PageTotal, 
			       		BfwdTotal = BfwdTotal, 
			       		FinalTotal = FinalTotal, 
			       		PaymentPeriod = PaymentPeriod};
		}

		#region Property and Hash
		/// <summary>
		/// Folds in all eleven properties, starting from 37. The string totals are hashed as text,
		/// so "5" and "5.00" count as different values here.
		/// </summary>
		public override int GetHashCode()
		{
			// Same seed as the sibling projections.
			int hash = 37;
			Hash(ref hash, Pounds);
			Hash(ref hash, Pence);
			Hash(ref hash, NormalAmount);
			Hash(ref hash, ActualAmount);
			Hash(ref hash, NINumber);
			Hash(ref hash, CSAReference);
			// PageNumber is a nullable double, while PageTotal is a string.
			Hash(ref hash, PageNumber);
			Hash(ref hash, PageTotal);
			Hash(ref hash, BfwdTotal);
			Hash(ref hash, FinalTotal);
			Hash(ref hash, PaymentPeriod);
			return hash;
		}
		
		/// <summary>
		/// Gets or Sets the Pounds
		/// </summary>
		public virtual string Pounds { get; set; }
		
		/// <summary>
		/// Gets or Sets the Pence
		/// </summary>
		public virtual string Pence { get; set; }
		
		/// <summary>
		/// Gets or Sets the NormalAmount
		/// </summary>
		public virtual System.Nullable<double> NormalAmount { get; set; }
		
		/// <summary>
		/// Gets or Sets the ActualAmount
		/// </summary>
		public virtual System.Nullable<double> ActualAmount { get; set; }
		
		/// <summary>
		/// Gets or Sets the NINumber
		/// </summary>
		public virtual string NINumber { get; set; }
		
		/// <summary>
		/// Gets or Sets the CSAReference
		/// </summary>
		public virtual string CSAReference { get; set; }
		
		/// <summary>
		/// Gets or Sets the PageNumber
		/// </summary>
		public virtual System.Nullable<double> PageNumber { get; set; }
		
		/// <summary>
		/// Gets or Sets the PageTotal
		/// </summary>
		public virtual string PageTotal { get; set; }
		
		/// <summary>
		/// Gets or Sets the BfwdTotal
		/// </summary>
		public virtual string BfwdTotal { get; set; }
		
		/// <summary>
		/// Gets or Sets the FinalTotal
		/// </summary>
		public virtual string FinalTotal { get; set; }
		
		/// <summary>
		/// Gets or Sets the PaymentPeriod
		/// </summary>
		public virtual string PaymentPeriod { get; set; }
		#endregion
	}
}
