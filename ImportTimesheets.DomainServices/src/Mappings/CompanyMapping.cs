/*
 * Converts between the stored CompanyEntity and the flat Company projection in both directions.
 * ToProjection builds an expression tree rather than a compiled delegate, so a query provider can
 * translate it into a select over company entities, and every Company it creates gets the IState
 * passed in. FromProjection copies a projection's values back onto an existing entity and rebuilds
 * the nested Address and ContactDetails parts that the projection flattens. Several properties are
 * named differently on the two sides, so a field added to one method must also be added to the
 * other to survive a round trip.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ImportTimesheets.DomainServices.Projections;

namespace ImportTimesheets.DomainServices.Mappings
{
    [CheckedForSdkCompatibility(SdkCompatibility.V1)]
    public class CompanyMapping : BaseProjectionMapping<CompanyEntity, Company>
    {
        public override Expression<Func<CompanyEntity, Company>> ToProjection(IState state)
        {
            // The lambda captures state, so every Company it creates shares that one IState
            // instance. ContactDetails is tested before Telephone is read, so an entity without
            // contact details projects a null Telephone.
            return domainEntity =>
                new Company(state)
                {
                    UID = domainEntity.UID,
                    CurrentProcessDate = domainEntity.CurrentProcessDate,
                    CurrentTaxMonth = domainEntity.CurrentTaxMonth,
                    CurrentTaxWeek = domainEntity.CurrentTaxWeek,
                    TPRStagingDate = domainEntity.TPRStagingDate,
                    LastPensionPaymentMade = domainEntity.LastPensionPaymentMade,
                    CashRound = domainEntity.CashRound,
                    RetirementAgeMale = domainEntity.RetirementAgeMale,
                    RetirementAgeFemale = domainEntity.RetirementAgeFemale,
                    HolidayYearStartDate = domainEntity.HolidayYearStartDate,
                    IncludeCurrentWeekInSxpCalculation = domainEntity.IncludeCurrentWeekInSxpCalculation,
                    CsaRef = domainEntity.CsaRef,

                    Name = domainEntity.Name,
                    Line1 = domainEntity.Address.Line1,
                    Line2 = domainEntity.Address.Line2,
                    Line3 = domainEntity.Address.Line3,
                    Line4 = domainEntity.Address.Line4,
                    Line5 = domainEntity.Address.Line5,
                    Postcode = domainEntity.Address.Postcode,
                    Telephone = domainEntity.ContactDetails != null ? domainEntity.ContactDetails.Telephone : null,
                    CompanyUid = domainEntity.CompanyUUID,
                    TaxDistrict = domainEntity.TaxDistrict,
                    TaxReference = domainEntity.TaxReference,
                    OnlineReportsSetup = domainEntity.OnlinePayslipsSetup,
                    OnlineTimesheetsSetup = domainEntity.OnlineTimesheetsSetup
                };
        }


        /// <summary>
        /// Updates the caller's entity in place with the projection's values, UID included, instead
        /// of creating a new entity.
        /// </summary>
        public override void FromProjection(Company projectedEntity, ref CompanyEntity domainEntity)
        {
            domainEntity.UID = projectedEntity.UID;
            domainEntity.CurrentProcessDate = projectedEntity.CurrentProcessDate;
            domainEntity.CurrentTaxMonth = projectedEntity.CurrentTaxMonth;
            domainEntity.CurrentTaxWeek = projectedEntity.CurrentTaxWeek;
            domainEntity.TPRStagingDate = projectedEntity.TPRStagingDate;
            domainEntity.LastPensionPaymentMade = projectedEntity.LastPensionPaymentMade;
            domainEntity.CashRound = projectedEntity.CashRound;
            domainEntity.RetirementAgeMale = projectedEntity.RetirementAgeMale;
            domainEntity.RetirementAgeFemale = projectedEntity.RetirementAgeFemale;
            domainEntity.HolidayYearStartDate = projectedEntity.HolidayYearStartDate;
            domainEntity.IncludeCurrentWeekInSxpCalculation = projectedEntity.IncludeCurrentWeekInSxpCalculation;
            domainEntity.CsaRef = projectedEntity.CsaRef;

            domainEntity.Name = projectedEntity.Name;
            // Address goes through Initialise and is reassigned before Line1 to Postcode are
            // written into it, so the projection's flat address fields become parts of that
            // object.
            domainEntity.Address = Initialise<AddressEntity>(domainEntity.Address);
            domainEntity.Address.Line1 = projectedEntity.Line1;
            domainEntity.Address.Line2 = projectedEntity.Line2;
            domainEntity.Address.Line3 = projectedEntity.Line3;
            domainEntity.Address.Line4 = projectedEntity.Line4;
            domainEntity.Address.Line5 = projectedEntity.Line5;
            domainEntity.Address.Postcode = projectedEntity.Postcode;
            // ToProjection tolerates a missing ContactDetails, but on this side ContactDetails
            // goes through Initialise before Telephone is written into it.
            domainEntity.ContactDetails = Initialise<ContactDetailsEntity>(domainEntity.ContactDetails);
            domainEntity.ContactDetails.Telephone = projectedEntity.Telephone;
            // The two sides use different names here: CompanyUid maps to CompanyUUID, and below
            // OnlineReportsSetup maps to OnlinePayslipsSetup.
            domainEntity.CompanyUUID = projectedEntity.CompanyUid;
            domainEntity.TaxDistrict = projectedEntity.TaxDistrict;
            domainEntity.TaxReference = projectedEntity.TaxReference;
            domainEntity.OnlinePayslipsSetup = projectedEntity.OnlineReportsSetup;
            domainEntity.OnlineTimesheetsSetup = projectedEntity.OnlineTimesheetsSetup;
        }
    }
}
