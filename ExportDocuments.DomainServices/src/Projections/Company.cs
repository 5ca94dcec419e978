/*
 * Holds a company's projected fields (name, address lines, tax and pension settings, process
 * period and online-service flags) on top of BaseProjectedDomainEntity, tied to CompanyEntity
 * through EntityType. Setting CompanyUid also stores a brace-free lowercase copy that
 * CompanyUidForService returns, so the two stay in step on every write, including inside Clone.
 * Clone and GetHashCode both walk the same list of settable properties, while TaxDistRef and
 * IsSetupForOnlineServices are computed on read and are neither copied nor hashed.
 */
using System;
using System.Transactions;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Interfaces.DataProxies.Navigation;

namespace ExportDocuments.DomainServices.Projections
{
	/// <summary>
	/// A Projected Domain Entity.
	/// </summary>
	/// <remarks>This class was automatically generated.</remarks>
	public class Company : BaseProjectedDomainEntity<CompanyIdentifier>
	{
		public Company( IState state ) : base( state ) { }

		public override Type EntityType
		{
			get { return typeof( CompanyEntity ); }
		}

		/// <summary>
		/// Returns null, not an exception, when the base navigation is not an ICompanyNavigation.
		/// </summary>
		public virtual ICompanyNavigation Navigation
		{
			get { return base.Navigation as ICompanyNavigation; }
		}

		public string Name { get; set; }
		public string Line1 { get; set; }
		public string Line2 { get; set; }
		public string Line3 { get; set; }
		public string Line4 { get; set; }
		public string Line5 { get; set; }
		public string Postcode { get; set; }
		public string Telephone { get; set; }
		public string Email { get; set; }
		/// <summary>
		/// Written only by the CompanyUid setter; it has no setter of its own.
		/// </summary>
		private string companyUidForService;
		private string companyUid;
		public string CompanyUid
		{
			get
			{
				return companyUid;
			}
			// Rebuilds the service form on each assignment, so "{AB12-CD}" becomes "ab12-cd",
			// while null short-circuits the chain and leaves both fields null.
			set
			{
				companyUid = value;
				companyUidForService = companyUid?.Replace( "{", "" )?.Replace( "}", "" ).ToLowerInvariant();
			}
		}
		public string TaxDistrict { get; set; }
		public string TaxReference { get; set; }
		public DateTime? TPRStagingDate { get; set; }
		public double? CashRound { get; set; }
		public Int16 RetirementAgeMale { get; set; }
		public Int16 RetirementAgeFemale { get; set; }
		public DateTime? HolidayYearStartDate { get; set; }
		public Boolean IncludeCurrentWeekInSxpCalculation { get; set; }
		public DateTime? CurrentProcessDate { get; set; }
		public Int16? CurrentTaxMonth { get; set; }
		public Int16? CurrentTaxWeek { get; set; }
		public DateTime? LastPensionPaymentMade { get; set; }
		public string CsaRef { get; set; }
		public bool OnlineReportsSetup { get; set; }
		public bool ShowZeroValuesOnPayslip { get; set; }
		public bool OnlineDocumentsSetup { get; set; }
		public int CakeSetupStatus { get; set; }
		public bool OnlineTimesheetsSetup { get; set; }
		public bool OnlineStartersSetup { get; set; }
		/// <summary>
		/// True when any one of the four online flags is set; ShowZeroValuesOnPayslip and
		/// CakeSetupStatus take no part.
		/// </summary>
		public bool IsSetupForOnlineServices { get { return OnlineTimesheetsSetup || OnlineDocumentsSetup || OnlineReportsSetup || OnlineStartersSetup; } }
		public string CompanyUidForService { get { return companyUidForService; } }

		/// <summary>
		/// The copy shares this instance's State rather than getting a new one. Because CompanyUid
		/// goes through its setter, the copy rebuilds CompanyUidForService itself. A property added
		/// to the class must be listed here and in GetHashCode to carry over and to count in the
		/// hash.
		/// </summary>
		public override object Clone()
		{
			return new Company( State )
			{
				TPRStagingDate = TPRStagingDate, 
				CashRound = CashRound, 
				RetirementAgeMale = RetirementAgeMale, 
				RetirementAgeFemale = RetirementAgeFemale, 
				HolidayYearStartDate = HolidayYearStartDate, 
				IncludeCurrentWeekInSxpCalculation = IncludeCurrentWeekInSxpCalculation, 
				CurrentProcessDate = CurrentProcessDate, 
				CurrentTaxMonth = CurrentTaxMonth, 
				CurrentTaxWeek = CurrentTaxWeek, 
				LastPensionPaymentMade = LastPensionPaymentMade, 
				CsaRef = CsaRef, 
				Name = Name, 
				Line1 = Line1, 
				Line2 = Line2, 
				Line3 = Line3, 
				Line4 = Line4, 
				Line5 = Line5, 
				Postcode = Postcode, 
				Telephone = Telephone, 
				Email = Email, 
				CompanyUid = CompanyUid, 
				TaxDistrict = TaxDistrict, 
				TaxReference = TaxReference, 
				OnlineReportsSetup = OnlineReportsSetup, 
				ShowZeroValuesOnPayslip = ShowZeroValuesOnPayslip, 
				OnlineDocumentsSetup = OnlineDocumentsSetup, 
				CakeSetupStatus = CakeSetupStatus, 
				OnlineTimesheetsSetup = OnlineTimesheetsSetup, 
				OnlineStartersSetup = OnlineStartersSetup, 
			};
		}

		#region Additional Properties

		/// <summary>
		/// Joins district and reference with a slash, so "123" and "AB456" give "123/AB456". A null
		/// part formats as empty, so a missing district yields "/AB456".
		/// </summary>
		public string TaxDistRef
		{
			get
			{
				return string.Format( "{0}/{1}", TaxDistrict, TaxReference );
			}
		}

		#endregion

		#region Override; GetHashCode

		/// <summary>
		/// Seeds with 37 and folds each property into the running value through Entity.Hash,
		/// covering the same properties Clone copies; derived values are left out since they follow
		/// from these.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;

			Entity.Hash( ref hash, TPRStagingDate );
			Entity.Hash( ref hash, CashRound );
			Entity.Hash( ref hash, RetirementAgeMale );
			Entity.Hash( ref hash, RetirementAgeFemale );
			Entity.Hash( ref hash, HolidayYearStartDate );
			Entity.Hash( ref hash, IncludeCurrentWeekInSxpCalculation );
			Entity.Hash( ref hash, CurrentProcessDate );
			Entity.Hash( ref hash, CurrentTaxMonth );
			Entity.Hash( ref hash, CurrentTaxWeek );
			Entity.Hash( ref hash, LastPensionPaymentMade );
			Entity.Hash( ref hash, CsaRef );
			Entity.Hash( ref hash, Name );
			Entity.Hash( ref hash, Line1 );
			Entity.Hash( ref hash, Line2 );
			Entity.Hash( ref hash, Line3 );
			Entity.Hash( ref hash, Line4 );
			Entity.Hash( ref hash, Line5 );
			Entity.Hash( ref hash, Postcode );
			Entity.Hash( ref hash, Telephone );
			Entity.Hash( ref hash, Email );
			Entity.Hash( ref hash, CompanyUid );
			Entity.Hash( ref hash, TaxDistrict );
			Entity.Hash( ref hash, TaxReference );
			Entity.Hash( ref hash, OnlineReportsSetup );
			Entity.Hash( ref hash, ShowZeroValuesOnPayslip );
			Entity.Hash( ref hash, OnlineDocumentsSetup );
			Entity.Hash( ref hash, CakeSetupStatus );
			Entity.Hash( ref hash, OnlineTimesheetsSetup );
			Entity.Hash( ref hash, OnlineStartersSetup );
			return hash;
		}

		#endregion
	}
}
