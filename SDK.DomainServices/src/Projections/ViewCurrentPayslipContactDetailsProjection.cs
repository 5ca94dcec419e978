using System;

using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// A auto-generated Projection
	/// </summary>
	public class ViewCurrentPayslipContactDetailsProjection : BaseProjectedDomainEntity<ViewCurrentPayslipContactDetailsIdentifier>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ViewCurrentPayslipContactDetailsProjection"/> class.
		/// </summary>
		/// <param name="state">The state this Projection should represent.</param>
		public ViewCurrentPayslipContactDetailsProjection(IState state) : base(state)
		{
		}

		/// <summary>
		/// Establishes the type of the ProjectionOf entity.
		/// </summary>
		public override Type EntityType
		{
			// Constant mapping to the projected entity type.
			get { return typeof(ViewCurrentPayslipContactDetailsEntity); }
		}

		/// <summary>
		/// Returns a deep copy of this object.
		/// </summary>
		/// <returns>A System.Object that is a deep copy of this object.</returns>
		public override object Clone()
		{
			// Copies all eighteen contact values onto a new instance given the same State.
			// TitleAndName is copied as stored and is not rebuilt from Title, Forename and
			// Surname, so the copy keeps whatever combined text the original held.
			return new ViewCurrentPayslipContactDetailsProjection(State)
			       	{
			       		Surname = Surname, 
			       		Forename = Forename, 
			       		Title = Title, 
			       		TitleAndName = TitleAndName, 
			       		Initials = Initials, 
			       		Address1 = Address1, 
			       		Address2 = Address2, 
			       		Address3 = Address3, 
			       		Address4 = Address4, 
			       		Address5 = Address5, 
			       		Postcode = Postcode, 
			       		CountryCode = CountryCode, 
			       		Country = Country, 
			       		UseElectronicPayslip = UseElectronicPayslip, 
			       		ElectronicPaySlipAgreementDate = ElectronicPaySlipAgreementDate, 
			       		ElectronicPayslipEmailAddress = ElectronicPayslipEmailAddress, 
			       		ElectronicPayslipPassword = ElectronicPayslipPassword, 
			       		UserID = UserID};
		}

		#region Property and Hash
		/// <summary>
		/// Folds in all eighteen properties, starting from 37, including the electronic payslip
		/// settings and UserID. A change to any of them changes the inputs to the hash. Keep this
		/// list matched with Clone.
		/// </summary>
		public override int GetHashCode()
		{
			// Same seed as the other projections.
			int hash = 37;
			Hash(ref hash, Surname);
			Hash(ref hash, Forename);
			Hash(ref hash, Title);
			Hash(ref hash, TitleAndName);
			Hash(ref hash, Initials);
			Hash(ref hash, Address1);
			Hash(ref hash, Address2);
			Hash(ref hash, Address3);
			Hash(ref hash, Address4);
			Hash(ref hash, Address5);
			Hash(ref hash, Postcode);
			Hash(ref hash, CountryCode);
			Hash(ref hash, Country);
			// UseElectronicPayslip is a non-nullable bool, while the agreement date that follows
			// is nullable. So a row may have the flag set with no date, and both values are hashed
			// as they are.
			Hash(ref hash, UseElectronicPayslip);
			Hash(ref hash, ElectronicPaySlipAgreementDate);
			Hash(ref hash, ElectronicPayslipEmailAddress);
			Hash(ref hash, ElectronicPayslipPassword);
			// UserID is a nullable int. A row with no user contributes null here.
			Hash(ref hash, UserID);
			return hash;
		}
		
		/// <summary>
		/// Gets or Sets the Surname
		/// </summary>
		public virtual string Surname { get; set; }
		
		/// <summary>
		/// Gets or Sets the Forename
		/// </summary>
		public virtual string Forename { get; set; }
		
		/// <summary>
		/// Gets or Sets the Title
		/// </summary>
		public virtual string Title { get; set; }
		
		/// <summary>
		/// Gets or Sets the TitleAndName
		/// </summary>
		public virtual string TitleAndName { get; set; }
		
		/// <summary>
		/// Gets or Sets the Initials
		/// </summary>
		public virtual string Initials { get; set; }
		
		/// <summary>
		/// Gets or Sets the Address1
		/// </summary>
		public virtual string Address1 { get; set; }
		
		/// <summary>
		/// Gets or Sets the Address2
		/// </summary>
		public virtual string Address2 { get; set; }
		
		/// <summary>
		/// Gets or Sets the Address3
		/// </summary>
		public virtual string Address3 { get; set; }
		
		/// <summary>
		/// Gets or Sets the Address4
		/// </summary>
		public virtual string Address4 { get; set; }
		
		/// <summary>
		/// Gets or Sets the Address5
		/// </summary>
		public virtual string Address5 { get; set; }
		
		/// <summary>
		/// Gets or Sets the Postcode
		/// </summary>
		public virtual string Postcode { get; set; }
		
		/// <summary>
		/// Gets or Sets the CountryCode
		/// </summary>
		public virtual string CountryCode { get; set; }
		
		/// <summary>
		/// Gets or Sets the Country
		/// </summary>
		public virtual string Country { get; set; }
		
		/// <summary>
		/// Gets or Sets the UseElectronicPayslip
		/// </summary>
		public virtual bool UseElectronicPayslip { get; set; }
		
		/// <summary>
		/// Gets or Sets the ElectronicPaySlipAgreementDate
		/// </summary>
		public virtual System.Nullable<System.DateTime> ElectronicPaySlipAgreementDate { get; set; }
		
		/// <summary>
		/// Gets or Sets the ElectronicPayslipEmailAddress
		/// </summary>
		public virtual string ElectronicPayslipEmailAddress { get; set; }
		
		/// <summary>
		/// Gets or Sets the ElectronicPayslipPassword
		/// </summary>
		public virtual string ElectronicPayslipPassword { get; set; }
		
		/// <summary>
		/// Gets or Sets the UserID
		/// </summary>
		public virtual System.Nullable<int> UserID { get; set; }
		#endregion
	}
}
