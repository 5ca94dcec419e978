using System;

using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// A auto-generated Projection
	/// </summary>
	public class ViewCsaDeoExportProjection : BaseProjectedDomainEntity<ViewCsaDeoExportIdentifier>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ViewCsaDeoExportProjection"/> class.
		/// </summary>
		/// <param name="state">The state this Projection should represent.</param>
		public ViewCsaDeoExportProjection(IState state) : base(state)
		{
		}

		/// <summary>
		/// Establishes the type of the ProjectionOf entity.
		/// </summary>
		public override Type EntityType
		{
			// Constant mapping to the projected entity type.
			get { return typeof(ViewCsaDeoExportEntity); }
		}

		/// <summary>
		/// Returns a deep copy of this object.
		/// </summary>
		/// <returns>A System.Object that is a deep copy of this object.</returns>
		public override object Clone()
		{
			// Copies all eleven values onto a new instance that shares this State. Every field is
			// a value type, a nullable value type, or a string, so nothing mutable is shared with
			// the original.
			return new ViewCsaDeoExportProjection(State)
			       	{
			       		ProcessDate = ProcessDate, 
			       		TaxYearStart = TaxYearStart, 
			       		TaxWeek = TaxWeek, 
			       		TaxMonth = TaxMonth, 
			       		PaymentPeriod = PaymentPeriod, 
			       		CsaExportPerformed = CsaExportPerformed, 
			       		Forename = Forename, 
			       		Surname = Surname, 
			       		NINumber = NINumber, 
			       		CourtReference = CourtReference, 
			       		TotalAmtDedn = TotalAmtDedn};
		}

		#region Property and Hash
		/// <summary>
		/// Folds in all eleven properties, starting from 37. CsaExportPerformed is part of the
		/// hash, so two rows that differ only in whether the export was done hash differently.
		/// </summary>
		public override int GetHashCode()
		{
			// Same seed as the other projections.
			int hash = 37;
			// ProcessDate is a non-nullable DateTime. An unset value still contributes
			// DateTime.MinValue.
			Hash(ref hash, ProcessDate);
			Hash(ref hash, TaxYearStart);
			// TaxWeek and TaxMonth are separate nullable shorts. A row may carry either one, both,
			// or neither, and each null is passed on to Hash.
			Hash(ref hash, TaxWeek);
			Hash(ref hash, TaxMonth);
			Hash(ref hash, PaymentPeriod);
			Hash(ref hash, CsaExportPerformed);
			Hash(ref hash, Forename);
			Hash(ref hash, Surname);
			Hash(ref hash, NINumber);
			Hash(ref hash, CourtReference);
			// TotalAmtDedn is a nullable double, so its null case and the value 0 are distinct
			// inputs.
			Hash(ref hash, TotalAmtDedn);
			return hash;
		}
		
		/// <summary>
		/// Gets or Sets the ProcessDate
		/// </summary>
		public virtual System.DateTime ProcessDate { get; set; }
		
		/// <summary>
		/// Gets or Sets the TaxYearStart
		/// </summary>
		public virtual System.Nullable<short> TaxYearStart { get; set; }
		
		/// <summary>
		/// Gets or Sets the TaxWeek
		/// </summary>
		public virtual System.Nullable<short> TaxWeek { get; set; }
		
		/// <summary>
		/// Gets or Sets the TaxMonth
		/// </summary>
		public virtual System.Nullable<short> TaxMonth { get; set; }
		
		/// <summary>
		/// Gets or Sets the PaymentPeriod
		/// </summary>
		public virtual string PaymentPeriod { get; set; }
		
		/// <summary>
		/// Gets or Sets the CsaExportPerformed
		/// </summary>
		public virtual bool CsaExportPerformed { get; set; }
		
		/// <summary>
		/// Gets or Sets the Forename
		/// </summary>
		public virtual string Forename { get; set; }
		
		/// <summary>
		/// Gets or Sets the Surname
		/// </summary>
		public virtual string Surname { get; set; }
		
		/// <summary>
		/// Gets or Sets the NINumber
		/// </summary>
		public virtual string NINumber { get; set; }
		
		/// <summary>
		/// Gets or Sets the CourtReference
		/// </summary>
		public virtual string CourtReference { get; set; }
		
		/// <summary>
		/// Gets or Sets the TotalAmtDedn
		/// </summary>
		public virtual System.Nullable<double> TotalAmtDedn { get; set; }
		#endregion
	}
}
