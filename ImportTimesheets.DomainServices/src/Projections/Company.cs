/*
 * Holds one company's settings as a flat, detached copy of a CompanyEntity, with the entity's
 * nested address and contact details spread into top-level properties. Each instance keeps the
 * IState it was created with, and Clone passes that state on. Clone and GetHashCode go over the
 * same set of properties. TaxDistRef builds a combined tax string from two of them, and Navigation
 * re-exposes the base navigation under the company-specific interface.
 */
using System;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;
using ImportTimesheets.DomainServices;
using ImportTimesheets.DomainServices.Interfaces.DataProxies.Navigation;

namespace ImportTimesheets.DomainServices.Projections
{
    [CheckedForSdkCompatibility(SdkCompatibility.V1)]
    public class Company : BaseProjectedDomainEntity<CompanyIdentifier>
    {
        public Company(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Names CompanyEntity as the stored type behind this projection; CompanyMapping converts
        /// between the two.
        /// </summary>
        public override Type EntityType { get { return typeof(CompanyEntity); } }

        /// <summary>
        /// Hides the base Navigation. The as cast yields null when the base object does not
        /// implement ICompanyNavigation, so callers get null rather than an exception.
        /// </summary>
        public new ICompanyNavigation Navigation { get { return base.Navigation as ICompanyNavigation; } }

        /// <summary>
        /// Name and the address lines come from the entity's Name and Address. Telephone comes from
        /// its ContactDetails, or is null when the entity has no ContactDetails (see
        /// CompanyMapping).
        /// </summary>
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Name { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Line1 { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Line2 { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Line3 { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Line4 { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Line5 { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Postcode { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Telephone { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String CompanyUid { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String TaxDistrict { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String TaxReference { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public DateTime? TPRStagingDate { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public Double? CashRound { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public Int16 RetirementAgeMale { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public Int16 RetirementAgeFemale { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public DateTime? HolidayYearStartDate { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public Boolean IncludeCurrentWeekInSxpCalculation { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public DateTime? CurrentProcessDate { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public Int16? CurrentTaxMonth { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public Int16? CurrentTaxWeek { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public DateTime? LastPensionPaymentMade { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String CsaRef { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public Boolean OnlineReportsSetup { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public Boolean OnlineTimesheetsSetup { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public override Object Clone()
        {
            // The copy shares this instance's State and receives the values listed here; UID is
            // not set in this initializer. Strings are immutable and nullable values are copied,
            // so the clone does not change when the source's properties are later reassigned.
            return new Company(this.State)
            {
                TPRStagingDate = this.TPRStagingDate,
                CashRound = this.CashRound,
                RetirementAgeMale = this.RetirementAgeMale,
                RetirementAgeFemale = this.RetirementAgeFemale,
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
                CompanyUid = CompanyUid,
                TaxDistrict = TaxDistrict,
                TaxReference = TaxReference,
                OnlineReportsSetup = OnlineReportsSetup,
                OnlineTimesheetsSetup = OnlineTimesheetsSetup
            };
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String TaxDistRef
        {
            // Joins district and reference with a slash: TaxDistrict "123" and TaxReference
            // "AB456" give "123/AB456". String.Format writes a null argument as an empty string,
            // so a company with neither value set returns "/".
            get { return String.Format("{0}/{1}", TaxDistrict, TaxReference); }
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public override Int32 GetHashCode()
        {
            // Starts from 37 and passes result by ref to Entity.Hash once for each property, so
            // the final value depends on every property listed.
            Int32 result = 37;

            unchecked
            {
                // The hashed properties are exactly the ones Clone copies, so a clone and its
                // source feed the same values in; UID is not hashed.
                Entity.Hash(ref result, this.TPRStagingDate);
                Entity.Hash(ref result, this.CashRound);
                Entity.Hash(ref result, this.RetirementAgeMale);
                Entity.Hash(ref result, this.RetirementAgeFemale);
                Entity.Hash(ref result, this.HolidayYearStartDate);
                Entity.Hash(ref result, this.IncludeCurrentWeekInSxpCalculation);
                Entity.Hash(ref result, this.CurrentProcessDate);
                Entity.Hash(ref result, this.CurrentTaxMonth);
                Entity.Hash(ref result, this.CurrentTaxWeek);
                Entity.Hash(ref result, this.LastPensionPaymentMade);
                Entity.Hash(ref result, this.CsaRef);
                Entity.Hash(ref result, this.Name);
                Entity.Hash(ref result, this.Line1);
                Entity.Hash(ref result, this.Line2);
                Entity.Hash(ref result, this.Line3);
                Entity.Hash(ref result, this.Line4);
                Entity.Hash(ref result, this.Line5);
                Entity.Hash(ref result, this.Postcode);
                Entity.Hash(ref result, this.Telephone);
                Entity.Hash(ref result, this.CompanyUid);
                Entity.Hash(ref result, this.TaxDistrict);
                Entity.Hash(ref result, this.TaxReference);
                Entity.Hash(ref result, this.OnlineReportsSetup);
                Entity.Hash(ref result, this.OnlineTimesheetsSetup);
            }

            return result;
        }
    }
}
