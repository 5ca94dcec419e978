using System;

using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// A auto-generated Projection
	/// </summary>
	public class ViewContactAddressProjection : BaseProjectedDomainEntity<ViewContactAddressIdentifier>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ViewContactAddressProjection"/> class.
		/// </summary>
		/// <param name="state">The state this Projection should represent.</param>
		public ViewContactAddressProjection(IState state) : base(state)
		{
		}

		/// <summary>
		/// Establishes the type of the ProjectionOf entity.
		/// </summary>
		public override Type EntityType
		{
			// Constant type mapping; it does not depend on the instance's values.
			get { return typeof(ViewContactAddressEntity); }
		}

		/// <summary>
		/// Returns a deep copy of this object.
		/// </summary>
		/// <returns>A System.Object that is a deep copy of this object.</returns>
		public override object Clone()
		{
			// Copies every address, contact and reference string onto a new projection that is
			// given the same State instance. Strings are immutable, so sharing them between the
			// original and the copy is harmless. Any string property added later must also be
			// added here, or the copy will hold null for it.
			return new ViewContactAddressProjection(State)
			       	{
			       		TaxRef = TaxRef, 
			       		IRAddr1 = IRAddr1, 
			       		IRAddr2 = IRAddr2, 
			       		IRAddr3 = IRAddr3, 
			       		IRAddr4 = IRAddr4, 
			       		IRAddr5 = IRAddr5, 
			       		IRPostcode = IRPostcode, 
			       		IRContact = IRContact, 
			       		IRTel = IRTel, 
			       		DSSAddr1 = DSSAddr1, 
			       		DSSAddr2 = DSSAddr2, 
			       		DSSAddr3 = DSSAddr3, 
			       		DSSAddr4 = DSSAddr4, 
			       		DSSAddr5 = DSSAddr5, 
			       		DSSPostcode = DSSPostcode, 
			       		DSSContact = DSSContact, 
			       		DSSTel = DSSTel, 
			       		SageAddr1 = SageAddr1, 
			       		SageAddr2 = SageAddr2, 
			       		SageAddr3 = SageAddr3, 
			       		SageAddr4 = SageAddr4, 
			       		SageAddr5 = SageAddr5, 
			       		SageTel = SageTel, 
			       		SagePostCode = SagePostCode, 
			       		SageFax = SageFax, 
			       		SageEMail = SageEMail, 
			       		IRFax = IRFax, 
			       		IREMail = IREMail, 
			       		DSSFax = DSSFax, 
			       		DSSEMail = DSSEMail, 
			       		DSSRef = DSSRef};
		}

		#region Property and Hash
		/// <summary>
		/// Starts from 37 and folds in all 31 string properties in the order listed. A null string
		/// and an empty string are different inputs to Hash, so rows that differ only in that
		/// respect may hash differently. Keep this list matched with Clone.
		/// </summary>
		public override int GetHashCode()
		{
			// Same seed as the other projections in this namespace.
			int hash = 37;
			// TaxRef comes first in both Clone and the hash, ahead of the three address blocks
			// that follow.
			Hash(ref hash, TaxRef);
			Hash(ref hash, IRAddr1);
			Hash(ref hash, IRAddr2);
			Hash(ref hash, IRAddr3);
			Hash(ref hash, IRAddr4);
			Hash(ref hash, IRAddr5);
			Hash(ref hash, IRPostcode);
			Hash(ref hash, IRContact);
			Hash(ref hash, IRTel);
			Hash(ref hash, DSSAddr1);
			Hash(ref hash, DSSAddr2);
			Hash(ref hash, DSSAddr3);
			Hash(ref hash, DSSAddr4);
			Hash(ref hash, DSSAddr5);
			Hash(ref hash, DSSPostcode);
			Hash(ref hash, DSSContact);
			Hash(ref hash, DSSTel);
			Hash(ref hash, SageAddr1);
			Hash(ref hash, SageAddr2);
			Hash(ref hash, SageAddr3);
			Hash(ref hash, SageAddr4);
			Hash(ref hash, SageAddr5);
			Hash(ref hash, SageTel);
			Hash(ref hash, SagePostCode);
			Hash(ref hash, SageFax);
			Hash(ref hash, SageEMail);
			// The fax and e-mail fields for the IR and DSS blocks come after the Sage block, not
			// beside their own address lines. This list follows the Clone order, not the grouping
			// by block.
			Hash(ref hash, IRFax);
			Hash(ref hash, IREMail);
			Hash(ref hash, DSSFax);
			Hash(ref hash, DSSEMail);
			Hash(ref hash, DSSRef);
			return hash;
		}
		
		/// <summary>
		/// Gets or Sets the TaxRef
		/// </summary>
		public virtual string TaxRef { get; set; }
		
		/// <summary>
		/// Gets or Sets the IRAddr1
		/// </summary>
		public virtual string IRAddr1 { get; set; }
		
		/// <summary>
		/// Gets or Sets the IRAddr2
		/// </summary>
		public virtual string IRAddr2 { get; set; }
		
		/// <summary>
		/// Gets or Sets the IRAddr3
		/// </summary>
		public virtual string IRAddr3 { get; set; }
		
		/// <summary>
		/// Gets or Sets the IRAddr4
		/// </summary>
		public virtual string IRAddr4 { get; set; }
		
		/// <summary>
		/// Gets or Sets the IRAddr5
		/// </summary>
		public virtual string IRAddr5 { get; set; }
		
		/// <summary>
		/// Gets or Sets the IRPostcode
		/// </summary>
		public virtual string IRPostcode { get; set; }
		
		/// <summary>
		/// Gets or Sets the IRContact
		/// </summary>
		public virtual string IRContact { get; set; }
		
		/// <summary>
		/// Gets or Sets the IRTel
		/// </summary>
		public virtual string IRTel { get; set; }
		
		/// <summary>
		/// Gets or Sets the DSSAddr1
		/// </summary>
		public virtual string DSSAddr1 { get; set; }
		
		/// <summary>
		/// Gets or Sets the DSSAddr2
		/// </summary>
		public virtual string DSSAddr2 { get; set; }
		
		/// <summary>
		/// Gets or Sets the DSSAddr3
		/// </summary>
		public virtual string DSSAddr3 { get; set; }
		
		/// <summary>
		/// Gets or Sets the DSSAddr4
		/// </summary>
		public virtual string DSSAddr4 { get; set; }
		
		/// <summary>
		/// Gets or Sets the DSSAddr5
		/// </summary>
		public virtual string DSSAddr5 { get; set; }
		
		/// <summary>
		/// Gets or Sets the DSSPostcode
		/// </summary>
		public virtual string DSSPostcode { get; set; }
		
		/// <summary>
		/// Gets or Sets the DSSContact
		/// </summary>
		public virtual string DSSContact { get; set; }
		
		/// <summary>
		/// Gets or Sets the DSSTel
		/// </summary>
		public virtual string DSSTel { get; set; }
		
		/// <summary>
		/// Gets or Sets the SageAddr1
		/// </summary>
		public virtual string SageAddr1 { get; set; }
		
		/// <summary>
		/// Gets or Sets the SageAddr2
		/// </summary>
		public virtual string SageAddr2 { get; set; }
		
		/// <summary>
		/// Gets or Sets the SageAddr3
		/// </summary>
		public virtual string SageAddr3 { get; set; }
		
		/// <summary>
		/// Gets or Sets the SageAddr4
		/// </summary>
		public virtual string SageAddr4 { get; set; }
		
		/// <summary>
		/// Gets or Sets the SageAddr5
		/// </summary>
		public virtual string SageAddr5 { get; set; }
		
		/// <summary>
		/// Gets or Sets the SageTel
		/// </summary>
		public virtual string SageTel { get; set; }
		
		/// <summary>
		/// Gets or Sets the SagePostCode
		/// </summary>
		public virtual string SagePostCode { get; set; }
		
		/// <summary>
		/// Gets or Sets the SageFax
		/// </summary>
		public virtual string SageFax { get; set; }
		
		/// <summary>
		/// Gets or Sets the SageEMail
		/// </summary>
		public virtual string SageEMail { get; set; }
		
		/// <summary>
		/// Gets or Sets the IRFax
		/// </summary>
		public virtual string IRFax { get; set; }
		
		/// <summary>
		/// Gets or Sets the IREMail
		/// </summary>
		public virtual string IREMail { get; set; }
		
		/// <summary>
		/// Gets or Sets the DSSFax
		/// </summary>
		public virtual string DSSFax { get; set; }
		
		/// <summary>
		/// Gets or Sets the DSSEMail
		/// </summary>
		public virtual string DSSEMail { get; set; }
		
		/// <summary>
		/// Gets or Sets the DSSRef
		/// </summary>
		public virtual string DSSRef { get; set; }
		#endregion
	}
}
