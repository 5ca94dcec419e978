/*
 * Holds one large, flat set of settable values as a projected entity and adds three behaviours on
 * top of the base class. EntityType reports ViewEmployeeCarsEntity as the underlying entity type.
 * Clone builds a new instance around the same State and assigns the properties across in a fixed
 * order. GetHashCode starts from 37 and passes the same properties, in the same order, through
 * Entity.Hash. After a copy is made, the original and the copy share only the State object. None
 * of the three members needs another to have run first.
 */
using System;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// Read-only projection of one employee's payroll record joined with one company car and one
	/// mileage entry, keyed by ViewEmployeeCarsIdentifier. Every property is declared in Clone and
	/// GetHashCode in the same order, so a property added here must be added to both or copies and
	/// hashes will silently leave it out.
	/// </summary>
	public class ViewEmployeeCarsProjection : BaseProjectedDomainEntity<ViewEmployeeCarsIdentifier>
	{
		/// <summary>
		/// All state handling belongs to the base class; the State passed here is the one Clone
		/// hands on to the copy.
		/// </summary>
		public ViewEmployeeCarsProjection(IState state) : base(state) 
		{
		}

		/// <summary>
		/// Names the entity type this projection is read from, so callers can map it back to its
		/// storage configuration without knowing the concrete class.
		/// </summary>
		public override Type EntityType
		{
			// The getter builds nothing new. typeof yields the same Type object on every read, so
			// callers can compare the result with == against typeof(ViewEmployeeCarsEntity)
			// instead of comparing type names.
			get
			{
				// The projection's own class is never returned here, so code that needs the
				// concrete projection type must call GetType rather than read EntityType.
				return typeof(ViewEmployeeCarsEntity);
			}
		}

		/// <summary>
		/// Builds a new projection that shares this instance's State and copies each property by
		/// plain assignment. Strings are shared references, which is harmless since strings are
		/// immutable; the other members are value types or nullables and are copied by value. The
		/// result is a new object, so changing a property on the copy leaves this instance as it
		/// was.
		/// </summary>
		public override object Clone() 
		{
			// The base constructor receives the shared State before any initializer assignment
			// runs. Each property is then set, in listed order, through its virtual setter. Source
			// values are read through this instance's virtual getters, so an overriding getter in
			// a derived class decides what gets copied. The new object is always exactly
			// ViewEmployeeCarsProjection, so cloning a derived instance yields the base type and
			// leaves out anything the derived class adds.
			return new ViewEmployeeCarsProjection(this.State) 
			{
			    PaymentMethod = this.PaymentMethod,
			    PaymentPeriod = this.PaymentPeriod,
			    ManualNICFlag = this.ManualNICFlag,
			    ManualSSPFlag = this.ManualSSPFlag,
			    LastProcessedDate = this.LastProcessedDate,
			    LastPostingNLDate = this.LastPostingNLDate,
			    FinalPayDateFlag = this.FinalPayDateFlag,
			    WaitDays = this.WaitDays,
			    SSPBand = this.SSPBand,
			    SSPTransFlag = this.SSPTransFlag,
			    SSPExclFlag = this.SSPExclFlag,
			    StartPIWDate = this.StartPIWDate,
			    EndPIWDate = this.EndPIWDate,
			    TaxCode = this.TaxCode,
			    Wk1BasisFlag = this.Wk1BasisFlag,
			    NICat = this.NICat,
			    LastCalculatedDate = this.LastCalculatedDate,
			    SLRFromDate = this.SLRFromDate,
			    SLRToDate = this.SLRToDate,
			    SLRPriority = this.SLRPriority,
			    SLRProtEarnings = this.SLRProtEarnings,
			    PGLRFromDate = this.PGLRFromDate,
			    PGLRToDate = this.PGLRToDate,
			    PGLRPriority = this.PGLRPriority,
			    PGLRProtEarnings = this.PGLRProtEarnings,
			    Sensitivity = this.Sensitivity,
			    PayslipComment = this.PayslipComment,
			    PayByNet = this.PayByNet,
			    PensionableSalary = this.PensionableSalary,
			    PensSalEffectiveDate = this.PensSalEffectiveDate,
			    LastNICatForm = this.LastNICatForm,
			    LastWeekAveCalc = this.LastWeekAveCalc,
			    BasicSalary = this.BasicSalary,
			    SalaryEvery = this.SalaryEvery,
			    ManualPension = this.ManualPension,
			    SspAverage8WeeksPay = this.SspAverage8WeeksPay,
			    InitialForm = this.InitialForm,
			    P46Statements = this.P46Statements,
			    PreviousTaxDistrict = this.PreviousTaxDistrict,
			    PreviousTaxRef = this.PreviousTaxRef,
			    TCIssueNumber = this.TCIssueNumber,
			    ViewInP45StarterMailbox = this.ViewInP45StarterMailbox,
			    ViewInP45LeaverMailbox = this.ViewInP45LeaverMailbox,
			    ViewInP46Mailbox = this.ViewInP46Mailbox,
			    DateLeftPrevEmployment = this.DateLeftPrevEmployment,
			    TaxCodePrevEmployment = this.TaxCodePrevEmployment,
			    Wk1BasisFlagPrevEmployment = this.Wk1BasisFlagPrevEmployment,
			    UseManualSSPAverage = this.UseManualSSPAverage,
			    P46StatementD = this.P46StatementD,
			    ContractedHours = this.ContractedHours,
			    ContractedHoursFrequency = this.ContractedHoursFrequency,
			    Surname = this.Surname,
			    Forename = this.Forename,
			    Title = this.Title,
			    TitleAndName = this.TitleAndName,
			    Initials = this.Initials,
			    Address1 = this.Address1,
			    Address2 = this.Address2,
			    Address3 = this.Address3,
			    Address4 = this.Address4,
			    Address5 = this.Address5,
			    Postcode = this.Postcode,
			    CountryCode = this.CountryCode,
			    EmailAddress = this.EmailAddress,
			    Telephone = this.Telephone,
			    Gender = this.Gender,
			    MaritalStatus = this.MaritalStatus,
			    DateOfBirth = this.DateOfBirth,
			    NINumber = this.NINumber,
			    OnHoldFlag = this.OnHoldFlag,
			    WorksNumber = this.WorksNumber,
			    Contact = this.Contact,
			    Relationship = this.Relationship,
			    ContactTel = this.ContactTel,
			    DepartmentReference = this.DepartmentReference,
			    DepartmentName = this.DepartmentName,
			    CostCentreReference = this.CostCentreReference,
			    CostCentreName = this.CostCentreName,
			    WorkStartDate = this.WorkStartDate,
			    WorkEndDate = this.WorkEndDate,
			    QDPatternStartDate = this.QDPatternStartDate,
			    DaysHolAccruedToDate = this.DaysHolAccruedToDate,
			    NoOfDaysHolAccrued = this.NoOfDaysHolAccrued,
			    DirectorStatus = this.DirectorStatus,
			    Analysis1 = this.Analysis1,
			    Analysis2 = this.Analysis2,
			    Analysis3 = this.Analysis3,
			    DateDirshipBegan = this.DateDirshipBegan,
			    PayStatus = this.PayStatus,
			    UseAttachTables = this.UseAttachTables,
			    BriefNotes = this.BriefNotes,
			    PatternStartDate = this.PatternStartDate,
			    Deceased = this.Deceased,
			    Country = this.Country,
			    MobileTelephone = this.MobileTelephone,
			    Disabled = this.Disabled,
			    Nationality = this.Nationality,
			    EthnicOrigin = this.EthnicOrigin,
			    ContactAddress1 = this.ContactAddress1,
			    ContactAddress2 = this.ContactAddress2,
			    ContactAddress3 = this.ContactAddress3,
			    ContactAddress4 = this.ContactAddress4,
			    ContactAddress5 = this.ContactAddress5,
			    ContactPostcode = this.ContactPostcode,
			    ContactMobile = this.ContactMobile,
			    ContactEmail = this.ContactEmail,
			    ContactPermissionConfirmed = this.ContactPermissionConfirmed,
			    PreviousSurname = this.PreviousSurname,
			    P45Gross = this.P45Gross,
			    P45Tax = this.P45Tax,
			    TotalGrossTD = this.TotalGrossTD,
			    NICGrossTD = this.NICGrossTD,
			    TaxGrossTD = this.TaxGrossTD,
			    TotalTaxTD = this.TotalTaxTD,
			    StdEarnsTD = this.StdEarnsTD,
			    EmployerNICTD = this.EmployerNICTD,
			    EmployeeNICTD = this.EmployeeNICTD,
			    SSPPaidTD = this.SSPPaidTD,
			    SSPWks = this.SSPWks,
			    SSPPaid = this.SSPPaid,
			    SMPPaidTD = this.SMPPaidTD,
			    SMPRecovdTD = this.SMPRecovdTD,
			    SMPNICCompTD = this.SMPNICCompTD,
			    SMPWks = this.SMPWks,
			    ShPPPaidTD = this.ShPPPaidTD,
			    ShPPRecovdTD = this.ShPPRecovdTD,
			    ShPPNICCompTD = this.ShPPNICCompTD,
			    ShPPWks = this.ShPPWks,
			    PensnEmployeeTD = this.PensnEmployeeTD,
			    PensnEmployerTD = this.PensnEmployerTD,
			    HolPayTD = this.HolPayTD,
			    NetPayTD = this.NetPayTD,
			    CashRndBF = this.CashRndBF,
			    Class1ACars = this.Class1ACars,
			    Class1AFuel = this.Class1AFuel,
			    AVCAmountTD = this.AVCAmountTD,
			    PensionableTD = this.PensionableTD,
			    QualifyingEarningsTD = this.QualifyingEarningsTD,
			    EmployerRebate = this.EmployerRebate,
			    EmployeeRebate = this.EmployeeRebate,
			    NICEarnsToLEL = this.NICEarnsToLEL,
			    NICEarnsToET = this.NICEarnsToET,
			    NICEarnsToUEL = this.NICEarnsToUEL,
			    SLRPaidTD = this.SLRPaidTD,
			    PGLRPaidTD = this.PGLRPaidTD,
			    TaxRefundsWithheldTD = this.TaxRefundsWithheldTD,
			    TaxRefundsWithheldPrev = this.TaxRefundsWithheldPrev,
			    HolidayFund = this.HolidayFund,
			    TotLoans = this.TotLoans,
			    SPPPaidTD = this.SPPPaidTD,
			    SPPRecovdTD = this.SPPRecovdTD,
			    SPPNICCompTD = this.SPPNICCompTD,
			    SPPWks = this.SPPWks,
			    SPPAWks = this.SPPAWks,
			    SAPPaidTD = this.SAPPaidTD,
			    SAPRecovdTD = this.SAPRecovdTD,
			    SAPNICCompTD = this.SAPNICCompTD,
			    SAPWks = this.SAPWks,
			    EndOfTaxYear = this.EndOfTaxYear,
			    HolidayFundPaidByEmployer = this.HolidayFundPaidByEmployer,
			    WidowOrphans = this.WidowOrphans,
			    TotalBiKPaymentTD = this.TotalBiKPaymentTD,
			    TotalTaxableBiKPaymentTD = this.TotalTaxableBiKPaymentTD,
			    TotalNiableBiKPaymentTD = this.TotalNiableBiKPaymentTD,
			    DRPaidTD = this.DRPaidTD,
			    DRNiablePaidTD = this.DRNiablePaidTD,
			    CarRegn = this.CarRegn,
			    CarModel = this.CarModel,
			    EngineCC = this.EngineCC,
			    ListPrice = this.ListPrice,
			    Accessory = this.Accessory,
			    ClassicPrice = this.ClassicPrice,
			    ActualMiles = this.ActualMiles,
			    FirstRegnDate = this.FirstRegnDate,
			    FirstUsedDate = this.FirstUsedDate,
			    LastUsedDate = this.LastUsedDate,
			    UnavailableDays = this.UnavailableDays,
			    Capital = this.Capital,
			    ReimbtCar = this.ReimbtCar,
			    ReimbtFuel = this.ReimbtFuel,
			    FuelCompanyProvdFlag = this.FuelCompanyProvdFlag,
			    DieselFlag = this.DieselFlag,
			    ElectRotaryFlag = this.ElectRotaryFlag,
			    ConcurrentNo = this.ConcurrentNo,
			    OverrideStatus = this.OverrideStatus,
			    CarStandardCharge = this.CarStandardCharge,
			    CarRevisedCharge = this.CarRevisedCharge,
			    FuelStandardCharge = this.FuelStandardCharge,
			    FuelRevisedCharge = this.FuelRevisedCharge,
			    ConcurrentFlag = this.ConcurrentFlag,
			    FirstCarFlag = this.FirstCarFlag,
			    CarClass1ANI = this.CarClass1ANI,
			    FuelClass1ANI = this.FuelClass1ANI,
			    UnavailableDaysStart = this.UnavailableDaysStart,
			    UnavailableDaysEnd = this.UnavailableDaysEnd,
			    P46CarRequired = this.P46CarRequired,
			    IsCarEndDateSet = this.IsCarEndDateSet,
			    TypeFuelOrPower = this.TypeFuelOrPower,
			    CO2Emissions = this.CO2Emissions,
			    NoAppCO2Emissions = this.NoAppCO2Emissions,
			    UnavailableDaysFuel = this.UnavailableDaysFuel,
			    ViewInP46CarMailbox = this.ViewInP46CarMailbox,
			    NumberOfSubmissions = this.NumberOfSubmissions,
			    DateFuelWithdrawn = this.DateFuelWithdrawn,
			    FuelReinstated = this.FuelReinstated,
			    P46CarStatement1 = this.P46CarStatement1,
			    P46CarStatement2 = this.P46CarStatement2,
			    P46CarStatement3 = this.P46CarStatement3,
			    P46CarStatement4 = this.P46CarStatement4,
			    P46CarStatement5 = this.P46CarStatement5,
			    P46CarReplacedCarInstance = this.P46CarReplacedCarInstance,
			    P46CarReplacedCarMakeModel = this.P46CarReplacedCarMakeModel,
			    P46CarReplacedCarEngineCC = this.P46CarReplacedCarEngineCC,
			    PrivateUsePayFrequency = this.PrivateUsePayFrequency,
			    EmployeeMadeGoodFuelCosts = this.EmployeeMadeGoodFuelCosts,
			    P46CarReplacedRegn = this.P46CarReplacedRegn,
			    FuelCompanyProvdDate = this.FuelCompanyProvdDate,
			    ChangedFlag = this.ChangedFlag,
			    CashForegoneCar = this.CashForegoneCar,
			    CashForegoneFuel = this.CashForegoneFuel,
			    PayrolledCar = this.PayrolledCar,
			    CurrentYearCarBenefit = this.CurrentYearCarBenefit,
			    CurrentYearFuelBenefit = this.CurrentYearFuelBenefit,
			    CarEndDate = this.CarEndDate,
			    CarEndDateNA = this.CarEndDateNA,
			    PayAllPrivateFuel = this.PayAllPrivateFuel,
			    TypeOfFuelProvided = this.TypeOfFuelProvided,
			    CO2Text = this.CO2Text,
			    MileageDate = this.MileageDate,
			    MileageInstance = this.MileageInstance,
			    NoOfMiles = this.NoOfMiles,
			    Narrative = this.Narrative,
			    SalarySacrificeTD = this.SalarySacrificeTD,
			    UserID = this.UserID,
			    AccomodationStatus = this.AccomodationStatus,
			    EEACitizen = this.EEACitizen,
			    Epm6Scheme = this.Epm6Scheme,
			    RecentlyBereaved = this.RecentlyBereaved,
			    AnnualPension = this.AnnualPension,
			    ForeignTaxCreditTD = this.ForeignTaxCreditTD,
			    AdjustedTaxPaidTD = this.AdjustedTaxPaidTD,
			    NetOfForeignTax = this.NetOfForeignTax
			};
		}

		/// <summary>
		/// Combines every property, in declaration order, into a single hash seeded with 37. State
		/// and anything held only by the base class take no part. Because every property is
		/// settable, changing one after the object has been placed in a hash-based set or
		/// dictionary changes its hash, and the entry can then no longer be found under it.
		/// </summary>
		public override int GetHashCode()
		{
			// The value is threaded through each Entity.Hash call by reference, so each call
			// receives the result of the one before it.
			int hash;

			// The nonzero seed gives the first combining step a fixed starting value that does not
			// depend on any property.
			hash = 37;

			// From here on the sequence of Entity.Hash calls mirrors the sequence of assignments
			// in Clone, so a freshly cloned copy hashes to the same value as its source.
			Entity.Hash(ref hash, this.PaymentMethod);
			// Each argument is read through a virtual getter, so a derived class that overrides a
			// getter changes what is hashed. Nothing is cached, so every call walks the whole run
			// of properties again.
			Entity.Hash(ref hash, this.PaymentPeriod);
			Entity.Hash(ref hash, this.ManualNICFlag);
			Entity.Hash(ref hash, this.ManualSSPFlag);
			Entity.Hash(ref hash, this.LastProcessedDate);
			Entity.Hash(ref hash, this.LastPostingNLDate);
			Entity.Hash(ref hash, this.FinalPayDateFlag);
			Entity.Hash(ref hash, this.WaitDays);
			Entity.Hash(ref hash, this.SSPBand);
			Entity.Hash(ref hash, this.SSPTransFlag);
			Entity.Hash(ref hash, this.SSPExclFlag);
			Entity.Hash(ref hash, this.StartPIWDate);
			Entity.Hash(ref hash, this.EndPIWDate);
			Entity.Hash(ref hash, this.TaxCode);
			Entity.Hash(ref hash, this.Wk1BasisFlag);
			Entity.Hash(ref hash, this.NICat);
			Entity.Hash(ref hash, this.LastCalculatedDate);
			Entity.Hash(ref hash, this.SLRFromDate);
			Entity.Hash(ref hash, this.SLRToDate);
			Entity.Hash(ref hash, this.SLRPriority);
			Entity.Hash(ref hash, this.SLRProtEarnings);
			Entity.Hash(ref hash, this.PGLRFromDate);
			Entity.Hash(ref hash, this.PGLRToDate);
			Entity.Hash(ref hash, this.PGLRPriority);
			Entity.Hash(ref hash, this.PGLRProtEarnings);
			Entity.Hash(ref hash, this.Sensitivity);
			Entity.Hash(ref hash, this.PayslipComment);
			Entity.Hash(ref hash, this.PayByNet);
			Entity.Hash(ref hash, this.PensionableSalary);
			Entity.Hash(ref hash, this.PensSalEffectiveDate);
			Entity.Hash(ref hash, this.LastNICatForm);
			Entity.Hash(ref hash, this.LastWeekAveCalc);
			Entity.Hash(ref hash, this.BasicSalary);
			Entity.Hash(ref hash, this.SalaryEvery);
			Entity.Hash(ref hash, this.ManualPension);
			Entity.Hash(ref hash, this.SspAverage8WeeksPay);
			Entity.Hash(ref hash, this.InitialForm);
			Entity.Hash(ref hash, this.P46Statements);
			Entity.Hash(ref hash, this.PreviousTaxDistrict);
			Entity.Hash(ref hash, this.PreviousTaxRef);
			Entity.Hash(ref hash, this.TCIssueNumber);
			Entity.Hash(ref hash, this.ViewInP45StarterMailbox);
			Entity.Hash(ref hash, this.ViewInP45LeaverMailbox);
			Entity.Hash(ref hash, this.ViewInP46Mailbox);
			Entity.Hash(ref hash, this.DateLeftPrevEmployment);
			Entity.Hash(ref hash, this.TaxCodePrevEmployment);
			Entity.Hash(ref hash, this.Wk1BasisFlagPrevEmployment);
			Entity.Hash(ref hash, this.UseManualSSPAverage);
			Entity.Hash(ref hash, this.P46StatementD);
			Entity.Hash(ref hash, this.ContractedHours);
			Entity.Hash(ref hash, this.ContractedHoursFrequency);
			// Strings are passed exactly as stored. No trimming or case folding happens first, so
			// "Smith", "smith" and "Smith " are three different inputs to this call.
			Entity.Hash(ref hash, this.Surname);
			Entity.Hash(ref hash, this.Forename);
			Entity.Hash(ref hash, this.Title);
			Entity.Hash(ref hash, this.TitleAndName);
			Entity.Hash(ref hash, this.Initials);
			Entity.Hash(ref hash, this.Address1);
			Entity.Hash(ref hash, this.Address2);
			Entity.Hash(ref hash, this.Address3);
			Entity.Hash(ref hash, this.Address4);
			Entity.Hash(ref hash, this.Address5);
			Entity.Hash(ref hash, this.Postcode);
			Entity.Hash(ref hash, this.CountryCode);
			Entity.Hash(ref hash, this.EmailAddress);
			Entity.Hash(ref hash, this.Telephone);
			Entity.Hash(ref hash, this.Gender);
			Entity.Hash(ref hash, this.MaritalStatus);
			Entity.Hash(ref hash, this.DateOfBirth);
			Entity.Hash(ref hash, this.NINumber);
			Entity.Hash(ref hash, this.OnHoldFlag);
			Entity.Hash(ref hash, this.WorksNumber);
			Entity.Hash(ref hash, this.Contact);
			Entity.Hash(ref hash, this.Relationship);
			Entity.Hash(ref hash, this.ContactTel);
			Entity.Hash(ref hash, this.DepartmentReference);
			Entity.Hash(ref hash, this.DepartmentName);
			Entity.Hash(ref hash, this.CostCentreReference);
			Entity.Hash(ref hash, this.CostCentreName);
			Entity.Hash(ref hash, this.WorkStartDate);
			Entity.Hash(ref hash, this.WorkEndDate);
			Entity.Hash(ref hash, this.QDPatternStartDate);
			Entity.Hash(ref hash, this.DaysHolAccruedToDate);
			Entity.Hash(ref hash, this.NoOfDaysHolAccrued);
			Entity.Hash(ref hash, this.DirectorStatus);
			Entity.Hash(ref hash, this.Analysis1);
			Entity.Hash(ref hash, this.Analysis2);
			Entity.Hash(ref hash, this.Analysis3);
			Entity.Hash(ref hash, this.DateDirshipBegan);
			Entity.Hash(ref hash, this.PayStatus);
			Entity.Hash(ref hash, this.UseAttachTables);
			Entity.Hash(ref hash, this.BriefNotes);
			Entity.Hash(ref hash, this.PatternStartDate);
			Entity.Hash(ref hash, this.Deceased);
			Entity.Hash(ref hash, this.Country);
			Entity.Hash(ref hash, this.MobileTelephone);
			Entity.Hash(ref hash, this.Disabled);
			Entity.Hash(ref hash, this.Nationality);
			Entity.Hash(ref hash, this.EthnicOrigin);
			Entity.Hash(ref hash, this.ContactAddress1);
			Entity.Hash(ref hash, this.ContactAddress2);
			Entity.Hash(ref hash, this.ContactAddress3);
			Entity.Hash(ref hash, this.ContactAddress4);
			Entity.Hash(ref hash, this.ContactAddress5);
			Entity.Hash(ref hash, this.ContactPostcode);
			Entity.Hash(ref hash, this.ContactMobile);
			Entity.Hash(ref hash, this.ContactEmail);
			Entity.Hash(ref hash, this.ContactPermissionConfirmed);
			Entity.Hash(ref hash, this.PreviousSurname);
			// Doubles are passed with their exact stored bits. A value computed as 0.1 + 0.2
			// (0.30000000000000004) is therefore a different input from a literal 0.3.
			Entity.Hash(ref hash, this.P45Gross);
			Entity.Hash(ref hash, this.P45Tax);
			Entity.Hash(ref hash, this.TotalGrossTD);
			Entity.Hash(ref hash, this.NICGrossTD);
			Entity.Hash(ref hash, this.TaxGrossTD);
			Entity.Hash(ref hash, this.TotalTaxTD);
			Entity.Hash(ref hash, this.StdEarnsTD);
			Entity.Hash(ref hash, this.EmployerNICTD);
			Entity.Hash(ref hash, this.EmployeeNICTD);
			Entity.Hash(ref hash, this.SSPPaidTD);
			Entity.Hash(ref hash, this.SSPWks);
			Entity.Hash(ref hash, this.SSPPaid);
			Entity.Hash(ref hash, this.SMPPaidTD);
			Entity.Hash(ref hash, this.SMPRecovdTD);
			Entity.Hash(ref hash, this.SMPNICCompTD);
			Entity.Hash(ref hash, this.SMPWks);
			Entity.Hash(ref hash, this.ShPPPaidTD);
			Entity.Hash(ref hash, this.ShPPRecovdTD);
			Entity.Hash(ref hash, this.ShPPNICCompTD);
			Entity.Hash(ref hash, this.ShPPWks);
			Entity.Hash(ref hash, this.PensnEmployeeTD);
			Entity.Hash(ref hash, this.PensnEmployerTD);
			Entity.Hash(ref hash, this.HolPayTD);
			Entity.Hash(ref hash, this.NetPayTD);
			Entity.Hash(ref hash, this.CashRndBF);
			Entity.Hash(ref hash, this.Class1ACars);
			Entity.Hash(ref hash, this.Class1AFuel);
			Entity.Hash(ref hash, this.AVCAmountTD);
			Entity.Hash(ref hash, this.PensionableTD);
			Entity.Hash(ref hash, this.QualifyingEarningsTD);
			Entity.Hash(ref hash, this.EmployerRebate);
			Entity.Hash(ref hash, this.EmployeeRebate);
			Entity.Hash(ref hash, this.NICEarnsToLEL);
			Entity.Hash(ref hash, this.NICEarnsToET);
			Entity.Hash(ref hash, this.NICEarnsToUEL);
			Entity.Hash(ref hash, this.SLRPaidTD);
			Entity.Hash(ref hash, this.PGLRPaidTD);
			Entity.Hash(ref hash, this.TaxRefundsWithheldTD);
			Entity.Hash(ref hash, this.TaxRefundsWithheldPrev);
			Entity.Hash(ref hash, this.HolidayFund);
			Entity.Hash(ref hash, this.TotLoans);
			Entity.Hash(ref hash, this.SPPPaidTD);
			Entity.Hash(ref hash, this.SPPRecovdTD);
			Entity.Hash(ref hash, this.SPPNICCompTD);
			Entity.Hash(ref hash, this.SPPWks);
			Entity.Hash(ref hash, this.SPPAWks);
			Entity.Hash(ref hash, this.SAPPaidTD);
			Entity.Hash(ref hash, this.SAPRecovdTD);
			Entity.Hash(ref hash, this.SAPNICCompTD);
			Entity.Hash(ref hash, this.SAPWks);
			Entity.Hash(ref hash, this.EndOfTaxYear);
			Entity.Hash(ref hash, this.HolidayFundPaidByEmployer);
			Entity.Hash(ref hash, this.WidowOrphans);
			Entity.Hash(ref hash, this.TotalBiKPaymentTD);
			Entity.Hash(ref hash, this.TotalTaxableBiKPaymentTD);
			Entity.Hash(ref hash, this.TotalNiableBiKPaymentTD);
			Entity.Hash(ref hash, this.DRPaidTD);
			Entity.Hash(ref hash, this.DRNiablePaidTD);
			Entity.Hash(ref hash, this.CarRegn);
			Entity.Hash(ref hash, this.CarModel);
			Entity.Hash(ref hash, this.EngineCC);
			Entity.Hash(ref hash, this.ListPrice);
			Entity.Hash(ref hash, this.Accessory);
			Entity.Hash(ref hash, this.ClassicPrice);
			Entity.Hash(ref hash, this.ActualMiles);
			Entity.Hash(ref hash, this.FirstRegnDate);
			Entity.Hash(ref hash, this.FirstUsedDate);
			Entity.Hash(ref hash, this.LastUsedDate);
			Entity.Hash(ref hash, this.UnavailableDays);
			Entity.Hash(ref hash, this.Capital);
			Entity.Hash(ref hash, this.ReimbtCar);
			Entity.Hash(ref hash, this.ReimbtFuel);
			Entity.Hash(ref hash, this.FuelCompanyProvdFlag);
			Entity.Hash(ref hash, this.DieselFlag);
			Entity.Hash(ref hash, this.ElectRotaryFlag);
			Entity.Hash(ref hash, this.ConcurrentNo);
			Entity.Hash(ref hash, this.OverrideStatus);
			Entity.Hash(ref hash, this.CarStandardCharge);
			Entity.Hash(ref hash, this.CarRevisedCharge);
			Entity.Hash(ref hash, this.FuelStandardCharge);
			Entity.Hash(ref hash, this.FuelRevisedCharge);
			Entity.Hash(ref hash, this.ConcurrentFlag);
			Entity.Hash(ref hash, this.FirstCarFlag);
			Entity.Hash(ref hash, this.CarClass1ANI);
			Entity.Hash(ref hash, this.FuelClass1ANI);
			Entity.Hash(ref hash, this.UnavailableDaysStart);
			Entity.Hash(ref hash, this.UnavailableDaysEnd);
			Entity.Hash(ref hash, this.P46CarRequired);
			Entity.Hash(ref hash, this.IsCarEndDateSet);
			Entity.Hash(ref hash, this.TypeFuelOrPower);
			Entity.Hash(ref hash, this.CO2Emissions);
			Entity.Hash(ref hash, this.NoAppCO2Emissions);
			Entity.Hash(ref hash, this.UnavailableDaysFuel);
			Entity.Hash(ref hash, this.ViewInP46CarMailbox);
			Entity.Hash(ref hash, this.NumberOfSubmissions);
			Entity.Hash(ref hash, this.DateFuelWithdrawn);
			Entity.Hash(ref hash, this.FuelReinstated);
			Entity.Hash(ref hash, this.P46CarStatement1);
			Entity.Hash(ref hash, this.P46CarStatement2);
			Entity.Hash(ref hash, this.P46CarStatement3);
			Entity.Hash(ref hash, this.P46CarStatement4);
			Entity.Hash(ref hash, this.P46CarStatement5);
			Entity.Hash(ref hash, this.P46CarReplacedCarInstance);
			Entity.Hash(ref hash, this.P46CarReplacedCarMakeModel);
			Entity.Hash(ref hash, this.P46CarReplacedCarEngineCC);
			Entity.Hash(ref hash, this.PrivateUsePayFrequency);
			Entity.Hash(ref hash, this.EmployeeMadeGoodFuelCosts);
			Entity.Hash(ref hash, this.P46CarReplacedRegn);
			Entity.Hash(ref hash, this.FuelCompanyProvdDate);
			Entity.Hash(ref hash, this.ChangedFlag);
			Entity.Hash(ref hash, this.CashForegoneCar);
			Entity.Hash(ref hash, this.CashForegoneFuel);
			Entity.Hash(ref hash, this.PayrolledCar);
			Entity.Hash(ref hash, this.CurrentYearCarBenefit);
			Entity.Hash(ref hash, this.CurrentYearFuelBenefit);
			Entity.Hash(ref hash, this.CarEndDate);
			Entity.Hash(ref hash, this.CarEndDateNA);
			Entity.Hash(ref hash, this.PayAllPrivateFuel);
			Entity.Hash(ref hash, this.TypeOfFuelProvided);
			Entity.Hash(ref hash, this.CO2Text);
			Entity.Hash(ref hash, this.MileageDate);
			Entity.Hash(ref hash, this.MileageInstance);
			Entity.Hash(ref hash, this.NoOfMiles);
			Entity.Hash(ref hash, this.Narrative);
			Entity.Hash(ref hash, this.SalarySacrificeTD);
			Entity.Hash(ref hash, this.UserID);
			Entity.Hash(ref hash, this.AccomodationStatus);
			Entity.Hash(ref hash, this.EEACitizen);
			Entity.Hash(ref hash, this.Epm6Scheme);
			Entity.Hash(ref hash, this.RecentlyBereaved);
			Entity.Hash(ref hash, this.AnnualPension);
			Entity.Hash(ref hash, this.ForeignTaxCreditTD);
			Entity.Hash(ref hash, this.AdjustedTaxPaidTD);
			// A property missing from this run of calls can still be copied by Clone, but it no
			// longer affects the hash. Two instances that differ only in that property would then
			// produce the same result.
			Entity.Hash(ref hash, this.NetOfForeignTax);

			// The result is whatever the last Entity.Hash call left in the variable. No further
			// mixing step is applied after the final property.
			return hash;
		}

		/// <summary>
		/// A plain auto-property with no validation. Any string, including null or an empty string,
		/// is accepted and later copied and hashed unchanged.
		/// </summary>
		public virtual string PaymentMethod
		{
			get;
			set;
		}
		public virtual string PaymentPeriod
		{
			get;
			set;
		}
		/// <summary>
		/// Typed as a nullable int rather than bool, so any integer is accepted, not only 0 and 1.
		/// Null is a third, separate value. Nothing in this class limits the range.
		/// </summary>
		public virtual int? ManualNICFlag
		{
			get;
			set;
		}
		public virtual int? ManualSSPFlag
		{
			get;
			set;
		}
		/// <summary>
		/// Nullable, so null means no date is held. DateTime is a struct, so Clone copies the whole
		/// value, including its Kind, just as it was set.
		/// </summary>
		public virtual DateTime? LastProcessedDate
		{
			get;
			set;
		}
		public virtual DateTime? LastPostingNLDate
		{
			get;
			set;
		}
		public virtual int? FinalPayDateFlag
		{
			get;
			set;
		}
		/// <summary>
		/// short? holds -32768 to 32767. Assigning from an int needs an explicit cast. In an
		/// unchecked context, casting 40000 wraps it to -25536, and that wrapped value is what gets
		/// stored, copied and hashed.
		/// </summary>
		public virtual short? WaitDays
		{
			get;
			set;
		}
		/// <summary>
		/// Same short? range as WaitDays. No band values are enforced here, so any short or null is
		/// kept.
		/// </summary>
		public virtual short? SSPBand
		{
			get;
			set;
		}
		public virtual int? SSPTransFlag
		{
			get;
			set;
		}
		public virtual int? SSPExclFlag
		{
			get;
			set;
		}
		public virtual DateTime? StartPIWDate
		{
			get;
			set;
		}
		public virtual DateTime? EndPIWDate
		{
			get;
			set;
		}
		public virtual string TaxCode
		{
			get;
			set;
		}
		public virtual int? Wk1BasisFlag
		{
			get;
			set;
		}
		public virtual string NICat
		{
			get;
			set;
		}
		public virtual DateTime? LastCalculatedDate
		{
			get;
			set;
		}
		public virtual DateTime? SLRFromDate
		{
			get;
			set;
		}
		public virtual DateTime? SLRToDate
		{
			get;
			set;
		}
		public virtual short? SLRPriority
		{
			get;
			set;
		}
		/// <summary>
		/// Stored as binary floating point. A value built as 0.1 + 0.2 is held as
		/// 0.30000000000000004, and Clone carries that exact value over. This class does no
		/// rounding.
		/// </summary>
		public virtual double? SLRProtEarnings
		{
			get;
			set;
		}
		public virtual DateTime? PGLRFromDate
		{
			get;
			set;
		}
		public virtual DateTime? PGLRToDate
		{
			get;
			set;
		}
		public virtual short? PGLRPriority
		{
			get;
			set;
		}
		public virtual double? PGLRProtEarnings
		{
			get;
			set;
		}
		/// <summary>
		/// No check limits this value. Any short from -32768 to 32767, or null, is kept as set.
		/// </summary>
		public virtual short? Sensitivity
		{
			get;
			set;
		}
		/// <summary>
		/// No length or content limit is applied. An empty string and null stay distinct through
		/// Clone.
		/// </summary>
		public virtual string PayslipComment
		{
			get;
			set;
		}
		public virtual int? PayByNet
		{
			get;
			set;
		}
		/// <summary>
		/// Null and 0.0 are different values here. A copy made by Clone keeps null as null rather
		/// than turning it into zero.
		/// </summary>
		public virtual double? PensionableSalary
		{
			get;
			set;
		}
		public virtual DateTime? PensSalEffectiveDate
		{
			get;
			set;
		}
		public virtual short? LastNICatForm
		{
			get;
			set;
		}
		public virtual int? LastWeekAveCalc
		{
			get;
			set;
		}
		/// <summary>
		/// Like the other double? amounts, null survives cloning as null. Code reading it must
		/// handle HasValue == false before doing arithmetic, or the nullable arithmetic yields
		/// null.
		/// </summary>
		public virtual double? BasicSalary
		{
			get;
			set;
		}
		/// <summary>
		/// Held as free text, so nothing in this class ties it to a fixed set of values or checks
		/// it against BasicSalary.
		/// </summary>
		public virtual string SalaryEvery
		{
			get;
			set;
		}
		public virtual int? ManualPension
		{
			get;
			set;
		}
		public virtual double? SspAverage8WeeksPay
		{
			get;
			set;
		}
		public virtual short? InitialForm
		{
			get;
			set;
		}
		public virtual short? P46Statements
		{
			get;
			set;
		}
		public virtual string PreviousTaxDistrict
		{
			get;
			set;
		}
		public virtual string PreviousTaxRef
		{
			get;
			set;
		}
		/// <summary>
		/// A nullable short with no range check. Values above 32767 cannot be stored without a cast
		/// that wraps them.
		/// </summary>
		public virtual short? TCIssueNumber
		{
			get;
			set;
		}
		/// <summary>
		/// An int? rather than a bool. The three mailbox members each hold any integer or null, and
		/// they are set and copied independently of one another.
		/// </summary>
		public virtual int? ViewInP45StarterMailbox
		{
			get;
			set;
		}
		public virtual int? ViewInP45LeaverMailbox
		{
			get;
			set;
		}
		public virtual int? ViewInP46Mailbox
		{
			get;
			set;
		}
		public virtual DateTime? DateLeftPrevEmployment
		{
			get;
			set;
		}
		public virtual string TaxCodePrevEmployment
		{
			get;
			set;
		}
		public virtual int? Wk1BasisFlagPrevEmployment
		{
			get;
			set;
		}
		public virtual int? UseManualSSPAverage
		{
			get;
			set;
		}
		public virtual int? P46StatementD
		{
			get;
			set;
		}
		/// <summary>
		/// Fractional hours are allowed, since the type is double?. For example, 37.5 is held
		/// exactly because it has a finite binary form.
		/// </summary>
		public virtual double? ContractedHours
		{
			get;
			set;
		}
		/// <summary>
		/// Set independently of ContractedHours. Nothing in this class keeps the two consistent, so
		/// a frequency can exist with null hours or the reverse.
		/// </summary>
		public virtual string ContractedHoursFrequency
		{
			get;
			set;
		}
		public virtual string Surname
		{
			get;
			set;
		}
		public virtual string Forename
		{
			get;
			set;
		}
		public virtual string Title
		{
			get;
			set;
		}
		/// <summary>
		/// Stored separately from Title, Forename and Surname. Nothing here builds it from them, so
		/// changing Surname leaves TitleAndName as it was until something else updates it.
		/// </summary>
		public virtual string TitleAndName
		{
			get;
			set;
		}
		public virtual string Initials
		{
			get;
			set;
		}
		/// <summary>
		/// Address1 to Address5 are five separate strings with no ordering rule. A blank Address2
		/// with a filled Address3 is stored, copied and hashed as given.
		/// </summary>
		public virtual string Address1
		{
			get;
			set;
		}
		public virtual string Address2
		{
			get;
			set;
		}
		public virtual string Address3
		{
			get;
			set;
		}
		public virtual string Address4
		{
			get;
			set;
		}
		public virtual string Address5
		{
			get;
			set;
		}
		public virtual string Postcode
		{
			get;
			set;
		}
		/// <summary>
		/// Independent of Country. No code here keeps the two in step, so they can disagree on an
		/// instance.
		/// </summary>
		public virtual string CountryCode
		{
			get;
			set;
		}
		public virtual string EmailAddress
		{
			get;
			set;
		}
		public virtual string Telephone
		{
			get;
			set;
		}
		public virtual string Gender
		{
			get;
			set;
		}
		public virtual string MaritalStatus
		{
			get;
			set;
		}
		/// <summary>
		/// Nullable. No check compares it with WorkStartDate or with any other date in this class.
		/// </summary>
		public virtual DateTime? DateOfBirth
		{
			get;
			set;
		}
		public virtual string NINumber
		{
			get;
			set;
		}
		/// <summary>
		/// Any integer or null is accepted. No code in this class reads it or changes behaviour
		/// because of it.
		/// </summary>
		public virtual int? OnHoldFlag
		{
			get;
			set;
		}
		public virtual string WorksNumber
		{
			get;
			set;
		}
		public virtual string Contact
		{
			get;
			set;
		}
		public virtual string Relationship
		{
			get;
			set;
		}
		public virtual string ContactTel
		{
			get;
			set;
		}
		public virtual string DepartmentReference
		{
			get;
			set;
		}
		public virtual string DepartmentName
		{
			get;
			set;
		}
		public virtual string CostCentreReference
		{
			get;
			set;
		}
		public virtual string CostCentreName
		{
			get;
			set;
		}
		/// <summary>
		/// No rule requires WorkEndDate to fall on or after WorkStartDate. An end before the start
		/// is stored, copied and hashed as given.
		/// </summary>
		public virtual DateTime? WorkStartDate
		{
			get;
			set;
		}
		/// <summary>
		/// Null is kept as null, so an open-ended record and a record with a set end date hash
		/// through different values.
		/// </summary>
		public virtual DateTime? WorkEndDate
		{
			get;
			set;
		}
		public virtual DateTime? QDPatternStartDate
		{
			get;
			set;
		}
		/// <summary>
		/// Although the name reads like a count, this member is a DateTime?. The numeric amount is
		/// held separately in NoOfDaysHolAccrued.
		/// </summary>
		public virtual DateTime? DaysHolAccruedToDate
		{
			get;
			set;
		}
		/// <summary>
		/// A double?, so halves such as 2.5 are held exactly. Values such as 0.1 are only
		/// approximated in binary.
		/// </summary>
		public virtual double? NoOfDaysHolAccrued
		{
			get;
			set;
		}
		public virtual short? DirectorStatus
		{
			get;
			set;
		}
		public virtual string Analysis1
		{
			get;
			set;
		}
		public virtual string Analysis2
		{
			get;
			set;
		}
		public virtual string Analysis3
		{
			get;
			set;
		}
		public virtual DateTime? DateDirshipBegan
		{
			get;
			set;
		}
		public virtual short? PayStatus
		{
			get;
			set;
		}
		public virtual int? UseAttachTables
		{
			get;
			set;
		}
		public virtual string BriefNotes
		{
			get;
			set;
		}
		public virtual DateTime? PatternStartDate
		{
			get;
			set;
		}
		/// <summary>
		/// Typed as string rather than bool, so it can hold any text. Neither null nor any
		/// particular text is given meaning by this class.
		/// </summary>
		public virtual string Deceased
		{
			get;
			set;
		}
		/// <summary>
		/// Independent of CountryCode. Setting one leaves the other untouched.
		/// </summary>
		public virtual string Country
		{
			get;
			set;
		}
		public virtual string MobileTelephone
		{
			get;
			set;
		}
		/// <summary>
		/// A nullable int rather than a bool, so null, 0, 1 and any other integer are all distinct
		/// stored values.
		/// </summary>
		public virtual int? Disabled
		{
			get;
			set;
		}
		public virtual string Nationality
		{
			get;
			set;
		}
		public virtual string EthnicOrigin
		{
			get;
			set;
		}
		/// <summary>
		/// ContactAddress1 to ContactAddress5 follow the same rules as Address1 to Address5: five
		/// unrelated strings, none of them required.
		/// </summary>
		public virtual string ContactAddress1
		{
			get;
			set;
		}
		public virtual string ContactAddress2
		{
			get;
			set;
		}
		public virtual string ContactAddress3
		{
			get;
			set;
		}
		public virtual string ContactAddress4
		{
			get;
			set;
		}
		public virtual string ContactAddress5
		{
			get;
			set;
		}
		public virtual string ContactPostcode
		{
			get;
			set;
		}
		public virtual string ContactMobile
		{
			get;
			set;
		}
		public virtual string ContactEmail
		{
			get;
			set;
		}
		/// <summary>
		/// Non-nullable, so an unset value reads as false and cannot be told apart from one
		/// explicitly set to false.
		/// </summary>
		public virtual bool ContactPermissionConfirmed
		{
			get;
			set;
		}
		public virtual string PreviousSurname
		{
			get;
			set;
		}
		/// <summary>
		/// A double? amount. Null and 0.0 stay distinct through Clone and give GetHashCode
		/// different inputs.
		/// </summary>
		public virtual double? P45Gross
		{
			get;
			set;
		}
		public virtual double? P45Tax
		{
			get;
			set;
		}
		/// <summary>
		/// Like the other "TD" amounts, this is a plain settable double?. Nothing here sums it from
		/// other members or checks it against them.
		/// </summary>
		public virtual double? TotalGrossTD
		{
			get;
			set;
		}
		public virtual double? NICGrossTD
		{
			get;
			set;
		}
		public virtual double? TaxGrossTD
		{
			get;
			set;
		}
		public virtual double? TotalTaxTD
		{
			get;
			set;
		}
		public virtual double? StdEarnsTD
		{
			get;
			set;
		}
		public virtual double? EmployerNICTD
		{
			get;
			set;
		}
		public virtual double? EmployeeNICTD
		{
			get;
			set;
		}
		public virtual double? SSPPaidTD
		{
			get;
			set;
		}
		/// <summary>
		/// Counts held as double?, so fractional values are allowed and nothing rounds them to
		/// whole numbers.
		/// </summary>
		public virtual double? SSPWks
		{
			get;
			set;
		}
		public virtual double? SSPPaid
		{
			get;
			set;
		}
		public virtual double? SMPPaidTD
		{
			get;
			set;
		}
		public virtual double? SMPRecovdTD
		{
			get;
			set;
		}
		public virtual double? SMPNICCompTD
		{
			get;
			set;
		}
		public virtual double? SMPWks
		{
			get;
			set;
		}
		public virtual double? ShPPPaidTD
		{
			get;
			set;
		}
		public virtual double? ShPPRecovdTD
		{
			get;
			set;
		}
		public virtual double? ShPPNICCompTD
		{
			get;
			set;
		}
		public virtual double? ShPPWks
		{
			get;
			set;
		}
		public virtual double? PensnEmployeeTD
		{
			get;
			set;
		}
		public virtual double? PensnEmployerTD
		{
			get;
			set;
		}
		public virtual double? HolPayTD
		{
			get;
			set;
		}
		public virtual double? NetPayTD
		{
			get;
			set;
		}
		/// <summary>
		/// Can hold negative values, as any double? can. No sign check is applied.
		/// </summary>
		public virtual double? CashRndBF
		{
			get;
			set;
		}
		public virtual double? Class1ACars
		{
			get;
			set;
		}
		public virtual double? Class1AFuel
		{
			get;
			set;
		}
		public virtual double? AVCAmountTD
		{
			get;
			set;
		}
		public virtual double? PensionableTD
		{
			get;
			set;
		}
		public virtual double? QualifyingEarningsTD
		{
			get;
			set;
		}
		public virtual double? EmployerRebate
		{
			get;
			set;
		}
		public virtual double? EmployeeRebate
		{
			get;
			set;
		}
		public virtual double? NICEarnsToLEL
		{
			get;
			set;
		}
		public virtual double? NICEarnsToET
		{
			get;
			set;
		}
		public virtual double? NICEarnsToUEL
		{
			get;
			set;
		}
		public virtual double? SLRPaidTD
		{
			get;
			set;
		}
		public virtual double? PGLRPaidTD
		{
			get;
			set;
		}
		public virtual double? TaxRefundsWithheldTD
		{
			get;
			set;
		}
		public virtual double? TaxRefundsWithheldPrev
		{
			get;
			set;
		}
		/// <summary>
		/// A double? amount with no link to HolidayFundPaidByEmployer. Both are set and copied
		/// separately.
		/// </summary>
		public virtual double? HolidayFund
		{
			get;
			set;
		}
		public virtual double? TotLoans
		{
			get;
			set;
		}
		public virtual double? SPPPaidTD
		{
			get;
			set;
		}
		public virtual double? SPPRecovdTD
		{
			get;
			set;
		}
		public virtual double? SPPNICCompTD
		{
			get;
			set;
		}
		public virtual double? SPPWks
		{
			get;
			set;
		}
		public virtual double? SPPAWks
		{
			get;
			set;
		}
		public virtual double? SAPPaidTD
		{
			get;
			set;
		}
		public virtual double? SAPRecovdTD
		{
			get;
			set;
		}
		public virtual double? SAPNICCompTD
		{
			get;
			set;
		}
		public virtual double? SAPWks
		{
			get;
			set;
		}
		/// <summary>
		/// Non-nullable, unlike most of the dates here. If it is never assigned it holds
		/// DateTime.MinValue, and that value is copied and hashed like any other.
		/// </summary>
		public virtual DateTime EndOfTaxYear
		{
			get;
			set;
		}
		public virtual double? HolidayFundPaidByEmployer
		{
			get;
			set;
		}
		public virtual double? WidowOrphans
		{
			get;
			set;
		}
		public virtual double? TotalBiKPaymentTD
		{
			get;
			set;
		}
		public virtual double? TotalTaxableBiKPaymentTD
		{
			get;
			set;
		}
		public virtual double? TotalNiableBiKPaymentTD
		{
			get;
			set;
		}
		public virtual double? DRPaidTD
		{
			get;
			set;
		}
		public virtual double? DRNiablePaidTD
		{
			get;
			set;
		}
		/// <summary>
		/// Stored as given, with no formatting, spacing or case rule. Two strings that differ only
		/// in spacing or case are different values to Clone and to the hash.
		/// </summary>
		public virtual string CarRegn
		{
			get;
			set;
		}
		public virtual string CarModel
		{
			get;
			set;
		}
		/// <summary>
		/// A nullable int. A value above int.MaxValue cannot be stored, and null is kept distinct
		/// from 0.
		/// </summary>
		public virtual int? EngineCC
		{
			get;
			set;
		}
		/// <summary>
		/// Stored as double?. Adding it to Accessory or Capital happens, if at all, outside this
		/// class, which does no arithmetic on its members.
		/// </summary>
		public virtual double? ListPrice
		{
			get;
			set;
		}
		public virtual double? Accessory
		{
			get;
			set;
		}
		public virtual double? ClassicPrice
		{
			get;
			set;
		}
		public virtual int? ActualMiles
		{
			get;
			set;
		}
		/// <summary>
		/// FirstRegnDate, FirstUsedDate and LastUsedDate are separate nullable dates. No ordering
		/// among them is enforced.
		/// </summary>
		public virtual DateTime? FirstRegnDate
		{
			get;
			set;
		}
		public virtual DateTime? FirstUsedDate
		{
			get;
			set;
		}
		public virtual DateTime? LastUsedDate
		{
			get;
			set;
		}
		/// <summary>
		/// UnavailableDays and UnavailableDaysFuel are short?, while UnavailableDaysStart and
		/// UnavailableDaysEnd are double?. Assigning one of those doubles here needs an explicit
		/// cast, which truncates toward zero, so 3.7 becomes 3.
		/// </summary>
		public virtual short? UnavailableDays
		{
			get;
			set;
		}
		public virtual double? Capital
		{
			get;
			set;
		}
		public virtual double? ReimbtCar
		{
			get;
			set;
		}
		public virtual double? ReimbtFuel
		{
			get;
			set;
		}
		public virtual int? FuelCompanyProvdFlag
		{
			get;
			set;
		}
		public virtual int? DieselFlag
		{
			get;
			set;
		}
		public virtual int? ElectRotaryFlag
		{
			get;
			set;
		}
		/// <summary>
		/// Independent of ConcurrentFlag. Either can be null while the other holds a value.
		/// </summary>
		public virtual short? ConcurrentNo
		{
			get;
			set;
		}
		public virtual short? OverrideStatus
		{
			get;
			set;
		}
		/// <summary>
		/// CarStandardCharge and CarRevisedCharge are separate values. Nothing here derives one
		/// from the other or chooses between them.
		/// </summary>
		public virtual double? CarStandardCharge
		{
			get;
			set;
		}
		public virtual double? CarRevisedCharge
		{
			get;
			set;
		}
		public virtual double? FuelStandardCharge
		{
			get;
			set;
		}
		public virtual double? FuelRevisedCharge
		{
			get;
			set;
		}
		public virtual int? ConcurrentFlag
		{
			get;
			set;
		}
		public virtual int? FirstCarFlag
		{
			get;
			set;
		}
		public virtual double? CarClass1ANI
		{
			get;
			set;
		}
		public virtual double? FuelClass1ANI
		{
			get;
			set;
		}
		/// <summary>
		/// Fractional values are allowed, since this is a double?. Neither this member nor
		/// UnavailableDaysEnd is checked against UnavailableDays.
		/// </summary>
		public virtual double? UnavailableDaysStart
		{
			get;
			set;
		}
		public virtual double? UnavailableDaysEnd
		{
			get;
			set;
		}
		public virtual int? P46CarRequired
		{
			get;
			set;
		}
		/// <summary>
		/// Stored independently of CarEndDate. Nothing here sets it when CarEndDate changes, so the
		/// two can disagree.
		/// </summary>
		public virtual int? IsCarEndDateSet
		{
			get;
			set;
		}
		public virtual string TypeFuelOrPower
		{
			get;
			set;
		}
		/// <summary>
		/// Independent of CO2Text and NoAppCO2Emissions. Each of the three is set and copied on its
		/// own.
		/// </summary>
		public virtual int? CO2Emissions
		{
			get;
			set;
		}
		public virtual int? NoAppCO2Emissions
		{
			get;
			set;
		}
		public virtual short? UnavailableDaysFuel
		{
			get;
			set;
		}
		public virtual int? ViewInP46CarMailbox
		{
			get;
			set;
		}
		public virtual int? NumberOfSubmissions
		{
			get;
			set;
		}
		/// <summary>
		/// A nullable date with no link to FuelReinstated or FuelCompanyProvdDate. No ordering
		/// among them is enforced.
		/// </summary>
		public virtual DateTime? DateFuelWithdrawn
		{
			get;
			set;
		}
		public virtual int? FuelReinstated
		{
			get;
			set;
		}
		/// <summary>
		/// P46CarStatement1 to P46CarStatement5 are five separate nullable ints. No rule connects
		/// them, so any combination of values and nulls is kept.
		/// </summary>
		public virtual int? P46CarStatement1
		{
			get;
			set;
		}
		public virtual int? P46CarStatement2
		{
			get;
			set;
		}
		public virtual int? P46CarStatement3
		{
			get;
			set;
		}
		public virtual int? P46CarStatement4
		{
			get;
			set;
		}
		public virtual int? P46CarStatement5
		{
			get;
			set;
		}
		public virtual int? P46CarReplacedCarInstance
		{
			get;
			set;
		}
		/// <summary>
		/// Free text held apart from CarModel. Setting one leaves the other unchanged.
		/// </summary>
		public virtual string P46CarReplacedCarMakeModel
		{
			get;
			set;
		}
		public virtual int? P46CarReplacedCarEngineCC
		{
			get;
			set;
		}
		public virtual int? PrivateUsePayFrequency
		{
			get;
			set;
		}
		public virtual int? EmployeeMadeGoodFuelCosts
		{
			get;
			set;
		}
		public virtual string P46CarReplacedRegn
		{
			get;
			set;
		}
		/// <summary>
		/// Independent of FuelCompanyProvdFlag. A date can be present while the flag is null or 0.
		/// </summary>
		public virtual DateTime? FuelCompanyProvdDate
		{
			get;
			set;
		}
		/// <summary>
		/// Non-nullable flag; it defaults to false when the row does not set it, and Clone and
		/// GetHashCode treat it like every other property.
		/// </summary>
		public virtual bool ChangedFlag
		{
			get;
			set;
		}
		public virtual double? CashForegoneCar
		{
			get;
			set;
		}
		public virtual double? CashForegoneFuel
		{
			get;
			set;
		}
		/// <summary>
		/// Non-nullable, so false doubles as the value for "not set".
		/// </summary>
		public virtual bool PayrolledCar
		{
			get;
			set;
		}
		public virtual double? CurrentYearCarBenefit
		{
			get;
			set;
		}
		public virtual double? CurrentYearFuelBenefit
		{
			get;
			set;
		}
		/// <summary>
		/// Held as text rather than as DateTime?, so Clone and the hash compare it character for
		/// character and apply no date parsing or normalisation.
		/// </summary>
		public virtual string CarEndDate
		{
			get;
			set;
		}
		/// <summary>
		/// Held as text; treated like the other string members, with null and an empty string kept
		/// as distinct values.
		/// </summary>
		public virtual string CarEndDateNA
		{
			get;
			set;
		}
		/// <summary>
		/// Typed as string rather than a flag, so any text or null is accepted and passed on
		/// unchanged.
		/// </summary>
		public virtual string PayAllPrivateFuel
		{
			get;
			set;
		}
		public virtual string TypeOfFuelProvided
		{
			get;
			set;
		}
		public virtual string CO2Text
		{
			get;
			set;
		}
		/// <summary>
		/// Part of the mileage side of the join and non-nullable. An unset value is
		/// DateTime.MinValue rather than null, so a missing mileage entry cannot be detected by a
		/// null check.
		/// </summary>
		public virtual DateTime MileageDate
		{
			get;
			set;
		}
		/// <summary>
		/// Non-nullable, so 0 stands in both for an unset value and for a stored zero.
		/// </summary>
		public virtual short MileageInstance
		{
			get;
			set;
		}
		/// <summary>
		/// Non-nullable, so 0 stands in both for an unset value and for a real zero-mile entry.
		/// </summary>
		public virtual int NoOfMiles
		{
			get;
			set;
		}
		/// <summary>
		/// Free text with no length limit. Null and an empty string remain different values after
		/// cloning.
		/// </summary>
		public virtual string Narrative
		{
			get;
			set;
		}
		public virtual double? SalarySacrificeTD
		{
			get;
			set;
		}
		/// <summary>
		/// A nullable int. Nothing here checks it against any other member.
		/// </summary>
		public virtual int? UserID
		{
			get;
			set;
		}
		/// <summary>
		/// A nullable short. The name is used as it stands, and no value range is enforced.
		/// </summary>
		public virtual short? AccomodationStatus
		{
			get;
			set;
		}
		/// <summary>
		/// Non-nullable, so an unset value reads as false.
		/// </summary>
		public virtual bool EEACitizen
		{
			get;
			set;
		}
		/// <summary>
		/// Non-nullable, so an unset value reads as false.
		/// </summary>
		public virtual bool Epm6Scheme
		{
			get;
			set;
		}
		/// <summary>
		/// Non-nullable, so an unset value reads as false.
		/// </summary>
		public virtual bool RecentlyBereaved
		{
			get;
			set;
		}
		/// <summary>
		/// A double? amount. As with the others, null survives Clone and is never replaced by zero.
		/// </summary>
		public virtual double? AnnualPension
		{
			get;
			set;
		}
		public virtual double? ForeignTaxCreditTD
		{
			get;
			set;
		}
		/// <summary>
		/// Set independently of ForeignTaxCreditTD and NetOfForeignTax. Nothing in this class
		/// recalculates it when either of those changes.
		/// </summary>
		public virtual double? AdjustedTaxPaidTD
		{
			get;
			set;
		}
		/// <summary>
		/// Last property in both Clone and GetHashCode. Any new property should be added after it
		/// in both places so the two lists stay in the same order.
		/// </summary>
		public virtual bool NetOfForeignTax
		{
			get;
			set;
		}
	}
}
