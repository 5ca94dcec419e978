/*
 * Holds a wide record of company settings as a projection over an IState. It covers postal and
 * contact details for several parties, tax and payroll references, bank account and address
 * fields, year-start, review and cessation dates, int? option switches and apprenticeship levy
 * amounts. Clone builds a new instance on the same State and assigns every property across.
 * GetHashCode starts at 37 and runs every property through Hash. The initializer, the hash calls
 * and the declarations list the properties in the same order, so a new field needs an entry in all
 * three.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Keyed by ViewCompanyIdentifier through the generic base, which also supplies State and the
    /// Hash helper used below.
    /// </summary>
    public class ViewCompanyProjection : BaseProjectedDomainEntity<ViewCompanyIdentifier>
    {
        /// <summary>
        /// Hands the IState to the base; Clone later reads it back through State to build each
        /// copy.
        /// </summary>
        public ViewCompanyProjection(IState state) : base(state) { }

        /// <summary>
        /// Reports ViewCompanyEntity as the entity type paired with this projection.
        /// </summary>
        public override Type EntityType => typeof(ViewCompanyEntity);

        /// <summary>
        /// Produces a member-by-member copy. Value types and nullable values are copied outright,
        /// and strings are immutable, so a later assignment on either instance never shows through
        /// on the other. Only the properties named in this initializer reach the copy. One left out
        /// would keep its default in the clone: null for strings and nullable types, false for bool
        /// and 0 for short. The result is typed as object, so a caller needs a cast to reach the
        /// properties.
        /// </summary>
        public override object Clone()
        {
            return new ViewCompanyProjection(State)
            {
                Addr1 = Addr1,
                Addr2 = Addr2,
                Addr3 = Addr3,
                Addr4 = Addr4,
                Addr5 = Addr5,
                Postcode = Postcode,
                Tel = Tel,
                TaxOfficeName = TaxOfficeName,
                TaxDistrict = TaxDistrict,
                TaxRef = TaxRef,
                Fax = Fax,
                EMail = EMail,
                IRReference_2 = IRReference_2,
                IRReference_3 = IRReference_3,
                IRBankAccOfficeName = IRBankAccOfficeName,
                IRBankAccSortCode = IRBankAccSortCode,
                IRBankAccNumber = IRBankAccNumber,
                IRBankAccName = IRBankAccName,
                IRBankAddress1 = IRBankAddress1,
                IRBankAddress2 = IRBankAddress2,
                IRBankAddress3 = IRBankAddress3,
                IRBankAddress4 = IRBankAddress4,
                IRBankAddress5 = IRBankAddress5,
                IRBankPostcode = IRBankPostcode,
                IRBankCountry = IRBankCountry,
                PayrollId = PayrollId,
                NatWestBanklineRef = NatWestBanklineRef,
                MergedData = MergedData,
                EnrolmentReviewDate = EnrolmentReviewDate,
                CashRound = CashRound,
                RetireMale = RetireMale,
                RetireFemale = RetireFemale,
                FirstCheque = FirstCheque,
                NextCheque = NextCheque,
                NLTransReference = NLTransReference,
                HolYearStartDate = HolYearStartDate,
                AbsYearStartDate = AbsYearStartDate,
                AutoNICHolFlag = AutoNICHolFlag,
                IncStatWkFlag = IncStatWkFlag,
                AddAbsCommentFlag = AddAbsCommentFlag,
                V52DiaryStyleFlag = V52DiaryStyleFlag,
                ShowZeroVal = ShowZeroVal,
                Analysis1 = Analysis1,
                Analysis2 = Analysis2,
                Analysis3 = Analysis3,
                Analysis4 = Analysis4,
                Analysis5 = Analysis5,
                ForecastByCV = ForecastByCV,
                ECON = ECON,
                CustomAbsence1 = CustomAbsence1,
                CustomAbsence2 = CustomAbsence2,
                CustomAbsence3 = CustomAbsence3,
                CustomAbsence4 = CustomAbsence4,
                CustomAbsence5 = CustomAbsence5,
                CustomAbsence6 = CustomAbsence6,
                CustomAbsence7 = CustomAbsence7,
                CustomAbsence8 = CustomAbsence8,
                CustomAbsence9 = CustomAbsence9,
                NationalHolidays = NationalHolidays,
                AutoUpdateDiaryFlag = AutoUpdateDiaryFlag,
                NLinkEnabled = NLinkEnabled,
                NLinkDestination = NLinkDestination,
                NLinkPath = NLinkPath,
                NLinkCCOverride = NLinkCCOverride,
                NLinkEEDataPNL = NLinkEEDataPNL,
                NLinkEEDataBS = NLinkEEDataBS,
                CustomReportSettings = CustomReportSettings,
                NLinkBlankOverride = NLinkBlankOverride,
                AutoAdvanceNetToGross = AutoAdvanceNetToGross,
                StoreHistData = StoreHistData,
                NLinkEEDataPNLCC = NLinkEEDataPNLCC,
                NLinkEEDataBSCC = NLinkEEDataBSCC,
                VarianceBasedAvePay = VarianceBasedAvePay,
                VarianceBasedLastUpdate = VarianceBasedLastUpdate,
                AdviseVariances = AdviseVariances,
                VarianceBasis = VarianceBasis,
                MultipleYTDsExist = MultipleYTDsExist,
                CessationDate = CessationDate,
                NLinkUseFunds = NLinkUseFunds,
                NLinkDataPath = NLinkDataPath,
                OnlineUpdateCheck = OnlineUpdateCheck,
                OnlineUpdatePrompt = OnlineUpdatePrompt,
                MinimumWageOptOut = MinimumWageOptOut,
                DefaultStatement = DefaultStatement,
                ClearEnterPaymentNotes = ClearEnterPaymentNotes,
                UseOldSSPEntry = UseOldSSPEntry,
                SortCode = SortCode,
                BankAcctNumber = BankAcctNumber,
                BankAcctName = BankAcctName,
                BldSocNumber = BldSocNumber,
                BACSReference = BACSReference,
                BankName = BankName,
                BankAddress1 = BankAddress1,
                BankAddress2 = BankAddress2,
                BankAddress3 = BankAddress3,
                BankAddress4 = BankAddress4,
                BankAddress5 = BankAddress5,
                BankPostcode = BankPostcode,
                BankTelephone = BankTelephone,
                BankFax = BankFax,
                AccountType = AccountType,
                BankEMail = BankEMail,
                EBankComponent = EBankComponent,
                IBAN = IBAN,
                BIC = BIC,
                UseBankAcctForEPS = UseBankAcctForEPS,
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
                DSSRef = DSSRef,
                CsaReference = CsaReference,
                SAUTRef = SAUTRef,
                CorporationTaxRef = CorporationTaxRef,
                GARRADEXPensionsEnabled = GARRADEXPensionsEnabled,
                GARRADEXTieredPensionProvider = GARRADEXTieredPensionProvider,
                GARRADEXTiersStartDate = GARRADEXTiersStartDate,
                NetOfForeignTax = NetOfForeignTax,
                PensionPAYEScheme = PensionPAYEScheme,
                UUID = UUID,
                ApprenticeshipLevyCoSplit = ApprenticeshipLevyCoSplit,
                ApprenticeshipLevyCoAllowance = ApprenticeshipLevyCoAllowance,
                ApprenticeshipLevyCoThreshold = ApprenticeshipLevyCoThreshold,
                GARRADEXEmployerType = GARRADEXEmployerType,

			};
        }

        /// <summary>
        /// Seeds the accumulator with 37 and passes it by reference to Hash once per property, so
        /// each call builds on the value the earlier calls produced. The sequence mirrors Clone, so
        /// a clone feeds Hash exactly the values its source does. A property declared on the class
        /// but missing here would leave the hash unchanged when only that property differs.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash( ref hash, Addr1 );
            Hash( ref hash, Addr2 );
            Hash( ref hash, Addr3 );
            Hash( ref hash, Addr4 );
            Hash( ref hash, Addr5 );
            Hash( ref hash, Postcode );
            Hash( ref hash, Tel );
            Hash( ref hash, TaxOfficeName );
            Hash( ref hash, TaxDistrict );
            Hash( ref hash, TaxRef );
            Hash( ref hash, Fax );
            Hash( ref hash, EMail );
            Hash( ref hash, IRReference_2 );
            Hash( ref hash, IRReference_3 );
            Hash( ref hash, IRBankAccOfficeName );
            Hash( ref hash, IRBankAccSortCode );
            Hash( ref hash, IRBankAccNumber );
            Hash( ref hash, IRBankAccName );
            Hash( ref hash, IRBankAddress1 );
            Hash( ref hash, IRBankAddress2 );
            Hash( ref hash, IRBankAddress3 );
            Hash( ref hash, IRBankAddress4 );
            Hash( ref hash, IRBankAddress5 );
            Hash( ref hash, IRBankPostcode );
            Hash( ref hash, IRBankCountry );
            Hash( ref hash, PayrollId );
            Hash( ref hash, NatWestBanklineRef );
            Hash( ref hash, MergedData );
            Hash( ref hash, EnrolmentReviewDate );
            Hash( ref hash, CashRound );
            Hash( ref hash, RetireMale );
            Hash( ref hash, RetireFemale );
            Hash( ref hash, FirstCheque );
            Hash( ref hash, NextCheque );
            Hash( ref hash, NLTransReference );
            Hash( ref hash, HolYearStartDate );
            Hash( ref hash, AbsYearStartDate );
            Hash( ref hash, AutoNICHolFlag );
            Hash( ref hash, IncStatWkFlag );
            Hash( ref hash, AddAbsCommentFlag );
            Hash( ref hash, V52DiaryStyleFlag );
            Hash( ref hash, ShowZeroVal );
            Hash( ref hash, Analysis1 );
            Hash( ref hash, Analysis2 );
            Hash( ref hash, Analysis3 );
            Hash( ref hash, Analysis4 );
            Hash( ref hash, Analysis5 );
            Hash( ref hash, ForecastByCV );
            Hash( ref hash, ECON );
            Hash( ref hash, CustomAbsence1 );
            Hash( ref hash, CustomAbsence2 );
            Hash( ref hash, CustomAbsence3 );
            Hash( ref hash, CustomAbsence4 );
            Hash( ref hash, CustomAbsence5 );
            Hash( ref hash, CustomAbsence6 );
            Hash( ref hash, CustomAbsence7 );
            Hash( ref hash, CustomAbsence8 );
            Hash( ref hash, CustomAbsence9 );
            Hash( ref hash, NationalHolidays );
            Hash( ref hash, AutoUpdateDiaryFlag );
            Hash( ref hash, NLinkEnabled );
            Hash( ref hash, NLinkDestination );
            Hash( ref hash, NLinkPath );
            Hash( ref hash, NLinkCCOverride );
            Hash( ref hash, NLinkEEDataPNL );
            Hash( ref hash, NLinkEEDataBS );
            Hash( ref hash, CustomReportSettings );
            Hash( ref hash, NLinkBlankOverride );
            Hash( ref hash, AutoAdvanceNetToGross );
            Hash( ref hash, StoreHistData );
            Hash( ref hash, NLinkEEDataPNLCC );
            Hash( ref hash, NLinkEEDataBSCC );
            Hash( ref hash, VarianceBasedAvePay );
            Hash( ref hash, VarianceBasedLastUpdate );
            Hash( ref hash, AdviseVariances );
            Hash( ref hash, VarianceBasis );
            Hash( ref hash, MultipleYTDsExist );
            Hash( ref hash, CessationDate );
            Hash( ref hash, NLinkUseFunds );
            Hash( ref hash, NLinkDataPath );
            Hash( ref hash, OnlineUpdateCheck );
            Hash( ref hash, OnlineUpdatePrompt );
            Hash( ref hash, MinimumWageOptOut );
            Hash( ref hash, DefaultStatement );
            Hash( ref hash, ClearEnterPaymentNotes );
            Hash( ref hash, UseOldSSPEntry );
            Hash( ref hash, SortCode );
            Hash( ref hash, BankAcctNumber );
            Hash( ref hash, BankAcctName );
            Hash( ref hash, BldSocNumber );
            Hash( ref hash, BACSReference );
            Hash( ref hash, BankName );
            Hash( ref hash, BankAddress1 );
            Hash( ref hash, BankAddress2 );
            Hash( ref hash, BankAddress3 );
            Hash( ref hash, BankAddress4 );
            Hash( ref hash, BankAddress5 );
            Hash( ref hash, BankPostcode );
            Hash( ref hash, BankTelephone );
            Hash( ref hash, BankFax );
            Hash( ref hash, AccountType );
            Hash( ref hash, BankEMail );
            Hash( ref hash, EBankComponent );
            Hash( ref hash, IBAN );
            Hash( ref hash, BIC );
            Hash( ref hash, UseBankAcctForEPS );
            Hash( ref hash, IRAddr1 );
            Hash( ref hash, IRAddr2 );
            Hash( ref hash, IRAddr3 );
            Hash( ref hash, IRAddr4 );
            Hash( ref hash, IRAddr5 );
            Hash( ref hash, IRPostcode );
            Hash( ref hash, IRContact );
            Hash( ref hash, IRTel );
            Hash( ref hash, DSSAddr1 );
            Hash( ref hash, DSSAddr2 );
            Hash( ref hash, DSSAddr3 );
            Hash( ref hash, DSSAddr4 );
            Hash( ref hash, DSSAddr5 );
            Hash( ref hash, DSSPostcode );
            Hash( ref hash, DSSContact );
            Hash( ref hash, DSSTel );
            Hash( ref hash, SageAddr1 );
            Hash( ref hash, SageAddr2 );
            Hash( ref hash, SageAddr3 );
            Hash( ref hash, SageAddr4 );
            Hash( ref hash, SageAddr5 );
            Hash( ref hash, SageTel );
            Hash( ref hash, SagePostCode );
            Hash( ref hash, SageFax );
            Hash( ref hash, SageEMail );
            Hash( ref hash, IRFax );
            Hash( ref hash, IREMail );
            Hash( ref hash, DSSFax );
            Hash( ref hash, DSSEMail );
            Hash( ref hash, DSSRef );
            Hash( ref hash, CsaReference );
            Hash( ref hash, SAUTRef );
            Hash( ref hash, CorporationTaxRef );
            Hash( ref hash, GARRADEXPensionsEnabled );
            Hash( ref hash, GARRADEXTieredPensionProvider );
            Hash( ref hash, GARRADEXTiersStartDate );
            Hash( ref hash, NetOfForeignTax );
            Hash( ref hash, PensionPAYEScheme );
            Hash( ref hash, UUID );
            Hash( ref hash, ApprenticeshipLevyCoSplit );
            Hash( ref hash, ApprenticeshipLevyCoAllowance );
            Hash( ref hash, ApprenticeshipLevyCoThreshold );
            Hash( ref hash, GARRADEXEmployerType );

            return hash;
        }

        /// <summary>
        /// Addr1 to Addr5 plus Postcode hold the company's own address as five free-text lines and
        /// a separate postcode. Nothing in this class limits their length or requires any of them
        /// to be filled.
        /// </summary>
        public virtual string Addr1 { get; set; }

        public virtual string Addr2 { get; set; }

        public virtual string Addr3 { get; set; }

        public virtual string Addr4 { get; set; }

        public virtual string Addr5 { get; set; }

        public virtual string Postcode { get; set; }

        /// <summary>
        /// Telephone, fax and e-mail are plain strings with no format check here, and each is
        /// copied and hashed on its own.
        /// </summary>
        public virtual string Tel { get; set; }

        /// <summary>
        /// The tax office name, district and reference are text, so letters, spaces and leading
        /// zeros are kept exactly as entered.
        /// </summary>
        public virtual string TaxOfficeName { get; set; }

        public virtual string TaxDistrict { get; set; }

        public virtual string TaxRef { get; set; }

        public virtual string Fax { get; set; }

        public virtual string EMail { get; set; }

        public virtual string IRReference_2 { get; set; }

        public virtual string IRReference_3 { get; set; }

        public virtual string IRBankAccOfficeName { get; set; }

        /// <summary>
        /// The sort code and account number in this block are strings, so leading zeros survive,
        /// which a numeric type would drop.
        /// </summary>
        public virtual string IRBankAccSortCode { get; set; }

        public virtual string IRBankAccNumber { get; set; }

        public virtual string IRBankAccName { get; set; }

        /// <summary>
        /// A separate five-line address with its own postcode and a country line. It is independent
        /// of Addr1 to Addr5, and changing one block never touches the other.
        /// </summary>
        public virtual string IRBankAddress1 { get; set; }

        public virtual string IRBankAddress2 { get; set; }

        public virtual string IRBankAddress3 { get; set; }

        public virtual string IRBankAddress4 { get; set; }

        public virtual string IRBankAddress5 { get; set; }

        public virtual string IRBankPostcode { get; set; }

        public virtual string IRBankCountry { get; set; }

        public virtual string PayrollId { get; set; }

        public virtual string NatWestBanklineRef { get; set; }

        /// <summary>
        /// Stored as int?, like most of the switches below, so an unset value is null. That null
        /// stays distinct from 0 in the copy and in what is passed to Hash.
        /// </summary>
        public virtual int? MergedData { get; set; }

        /// <summary>
        /// A nullable date: null means no date is held. A value is copied as a value, so the
        /// clone's date cannot drift from the source.
        /// </summary>
        public virtual DateTime? EnrolmentReviewDate { get; set; }

        /// <summary>
        /// Held as double?. This class only stores, copies and hashes it, and keeps null separate
        /// from 0.0.
        /// </summary>
        public virtual double? CashRound { get; set; }

        /// <summary>
        /// RetireMale and RetireFemale are non-nullable shorts, unlike most numeric fields here, so
        /// a new instance reports 0 rather than null until they are set.
        /// </summary>
        public virtual short RetireMale { get; set; }

        public virtual short RetireFemale { get; set; }

        public virtual int? FirstCheque { get; set; }

        public virtual int? NextCheque { get; set; }

        public virtual string NLTransReference { get; set; }

        /// <summary>
        /// Two independent nullable start dates. Each is copied and hashed on its own, and this
        /// class relates neither to the other.
        /// </summary>
        public virtual DateTime? HolYearStartDate { get; set; }

        public virtual DateTime? AbsYearStartDate { get; set; }

        /// <summary>
        /// The fields ending in Flag are int? rather than bool, so they can hold null or any
        /// integer. This class sets no range on them and passes whatever value is set straight to
        /// Hash.
        /// </summary>
        public virtual int? AutoNICHolFlag { get; set; }

        public virtual int? IncStatWkFlag { get; set; }

        public virtual int? AddAbsCommentFlag { get; set; }

        public virtual int? V52DiaryStyleFlag { get; set; }

        public virtual int? ShowZeroVal { get; set; }

        /// <summary>
        /// Five free-text labels numbered 1 to 5, each copied and hashed independently of the
        /// others.
        /// </summary>
        public virtual string Analysis1 { get; set; }

        public virtual string Analysis2 { get; set; }

        public virtual string Analysis3 { get; set; }

        public virtual string Analysis4 { get; set; }

        public virtual string Analysis5 { get; set; }

        public virtual int? ForecastByCV { get; set; }

        public virtual string ECON { get; set; }

        /// <summary>
        /// Nine text slots numbered 1 to 9. A tenth would need a new property plus matching lines
        /// in the Clone initializer and in GetHashCode, in the same position.
        /// </summary>
        public virtual string CustomAbsence1 { get; set; }

        public virtual string CustomAbsence2 { get; set; }

        public virtual string CustomAbsence3 { get; set; }

        public virtual string CustomAbsence4 { get; set; }

        public virtual string CustomAbsence5 { get; set; }

        public virtual string CustomAbsence6 { get; set; }

        public virtual string CustomAbsence7 { get; set; }

        public virtual string CustomAbsence8 { get; set; }

        public virtual string CustomAbsence9 { get; set; }

        /// <summary>
        /// A nullable short, so it holds at most 32767 and defaults to null rather than 0.
        /// </summary>
        public virtual short? NationalHolidays { get; set; }

        public virtual int? AutoUpdateDiaryFlag { get; set; }

        /// <summary>
        /// The fields whose names start with NLink mix int? switches, a short? destination and
        /// string paths. The paths are stored verbatim, and nothing here checks that they exist.
        /// </summary>
        public virtual int? NLinkEnabled { get; set; }

        public virtual short? NLinkDestination { get; set; }

        public virtual string NLinkPath { get; set; }

        public virtual int? NLinkCCOverride { get; set; }

        public virtual int? NLinkEEDataPNL { get; set; }

        public virtual int? NLinkEEDataBS { get; set; }

        /// <summary>
        /// Another nullable short. It is stored and copied without interpretation.
        /// </summary>
        public virtual short? CustomReportSettings { get; set; }

        public virtual int? NLinkBlankOverride { get; set; }

        public virtual int? AutoAdvanceNetToGross { get; set; }

        public virtual int? StoreHistData { get; set; }

        public virtual int? NLinkEEDataPNLCC { get; set; }

        public virtual int? NLinkEEDataBSCC { get; set; }

        public virtual int? VarianceBasedAvePay { get; set; }

        public virtual int? VarianceBasedLastUpdate { get; set; }

        public virtual int? AdviseVariances { get; set; }

        /// <summary>
        /// Unlike the int? neighbours around it, VarianceBasis is free text, so an unset value is
        /// null and an empty string is a separate case.
        /// </summary>
        public virtual string VarianceBasis { get; set; }

        public virtual int? MultipleYTDsExist { get; set; }

        /// <summary>
        /// Null when no cessation date is held. A non-null value is copied and hashed as-is.
        /// </summary>
        public virtual DateTime? CessationDate { get; set; }

        public virtual int? NLinkUseFunds { get; set; }

        public virtual string NLinkDataPath { get; set; }

        public virtual int? OnlineUpdateCheck { get; set; }

        public virtual int? OnlineUpdatePrompt { get; set; }

        public virtual int? MinimumWageOptOut { get; set; }

        public virtual string DefaultStatement { get; set; }

        public virtual int? ClearEnterPaymentNotes { get; set; }

        public virtual int? UseOldSSPEntry { get; set; }

        /// <summary>
        /// The company's own bank details. SortCode, BankAcctNumber and BldSocNumber are strings,
        /// so leading zeros are preserved.
        /// </summary>
        public virtual string SortCode { get; set; }

        public virtual string BankAcctNumber { get; set; }

        public virtual string BankAcctName { get; set; }

        public virtual string BldSocNumber { get; set; }

        public virtual string BACSReference { get; set; }

        public virtual string BankName { get; set; }

        /// <summary>
        /// A five-line bank address with postcode, telephone, fax and e-mail, kept separate from
        /// every other address block in the class.
        /// </summary>
        public virtual string BankAddress1 { get; set; }

        public virtual string BankAddress2 { get; set; }

        public virtual string BankAddress3 { get; set; }

        public virtual string BankAddress4 { get; set; }

        public virtual string BankAddress5 { get; set; }

        public virtual string BankPostcode { get; set; }

        public virtual string BankTelephone { get; set; }

        public virtual string BankFax { get; set; }

        public virtual string AccountType { get; set; }

        public virtual string BankEMail { get; set; }

        public virtual string EBankComponent { get; set; }

        /// <summary>
        /// IBAN and BIC are held as text with no format validation in this class.
        /// </summary>
        public virtual string IBAN { get; set; }

        public virtual string BIC { get; set; }

        /// <summary>
        /// A plain bool, so a new instance starts false and can never be null, unlike the int?
        /// switches above.
        /// </summary>
        public virtual bool UseBankAcctForEPS { get; set; }

        /// <summary>
        /// A further address block with five lines, a postcode, a contact and a telephone. Its fax
        /// and e-mail fields are declared further down, after the next two blocks.
        /// </summary>
        public virtual string IRAddr1 { get; set; }

        public virtual string IRAddr2 { get; set; }

        public virtual string IRAddr3 { get; set; }

        public virtual string IRAddr4 { get; set; }

        public virtual string IRAddr5 { get; set; }

        public virtual string IRPostcode { get; set; }

        public virtual string IRContact { get; set; }

        public virtual string IRTel { get; set; }

        /// <summary>
        /// The same shape as the block above: five lines, a postcode, a contact and a telephone.
        /// Its fax, e-mail and reference fields are declared lower down.
        /// </summary>
        public virtual string DSSAddr1 { get; set; }

        public virtual string DSSAddr2 { get; set; }

        public virtual string DSSAddr3 { get; set; }

        public virtual string DSSAddr4 { get; set; }

        public virtual string DSSAddr5 { get; set; }

        public virtual string DSSPostcode { get; set; }

        public virtual string DSSContact { get; set; }

        public virtual string DSSTel { get; set; }

        /// <summary>
        /// Five address lines with telephone, postcode, fax and e-mail. Unlike the two blocks
        /// above, this block has no contact field.
        /// </summary>
        public virtual string SageAddr1 { get; set; }

        public virtual string SageAddr2 { get; set; }

        public virtual string SageAddr3 { get; set; }

        public virtual string SageAddr4 { get; set; }

        public virtual string SageAddr5 { get; set; }

        public virtual string SageTel { get; set; }

        public virtual string SagePostCode { get; set; }

        public virtual string SageFax { get; set; }

        public virtual string SageEMail { get; set; }

        /// <summary>
        /// These fax, e-mail and reference fields belong to the address blocks declared above. They
        /// sit at this position in the declarations, in Clone and in GetHashCode alike, so keep
        /// that order when editing.
        /// </summary>
        public virtual string IRFax { get; set; }

        public virtual string IREMail { get; set; }

        public virtual string DSSFax { get; set; }

        public virtual string DSSEMail { get; set; }

        public virtual string DSSRef { get; set; }

        /// <summary>
        /// Further references stored verbatim as strings, with no format rules applied here.
        /// </summary>
        public virtual string CsaReference { get; set; }

        public virtual string SAUTRef { get; set; }

        public virtual string CorporationTaxRef { get; set; }

        /// <summary>
        /// This group mixes a non-nullable bool, which starts false, with a nullable short and a
        /// nullable date, which start null. Each of the three is set, copied and hashed
        /// independently.
        /// </summary>
        public virtual bool GARRADEXPensionsEnabled { get; set; }

        public virtual short? GARRADEXTieredPensionProvider { get; set; }

        public virtual DateTime? GARRADEXTiersStartDate { get; set; }

        /// <summary>
        /// Two further non-nullable bools, so both read false on a fresh instance.
        /// </summary>
        public virtual bool NetOfForeignTax { get; set; }

        public virtual bool PensionPAYEScheme { get; set; }

        /// <summary>
        /// Held as a string rather than as a Guid, so no format is enforced and an unset value is
        /// null.
        /// </summary>
        public virtual string UUID { get; set; }

        /// <summary>
        /// The split switch is a bool that starts false. The allowance and threshold are double?
        /// and can be null or set regardless of the switch, since this class links none of the
        /// three.
        /// </summary>
        public virtual bool ApprenticeshipLevyCoSplit { get; set; }

        public virtual double? ApprenticeshipLevyCoAllowance { get; set; }

        public virtual double? ApprenticeshipLevyCoThreshold { get; set; }

        /// <summary>
        /// A nullable short with no range check. It is the last entry in all three lists.
        /// </summary>
        public virtual short? GARRADEXEmployerType { get; set; }
    }
}
