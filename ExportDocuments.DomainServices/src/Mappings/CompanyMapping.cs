/*
 * Converts between the stored company entity and the Company projection in both directions.
 * ToProjection returns an expression tree rather than a compiled delegate, and every projection it
 * builds carries the IState passed in. FromProjection writes a projection's values onto an
 * existing entity passed by ref. It also flattens in reverse: the projection's address and contact
 * fields go into the entity's Address and ContactDetails sub-objects, each passed through
 * Initialise first. Most properties keep their names across the two types, but a few are renamed,
 * and both methods must be changed together when they are.
 */
namespace ExportDocuments.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;
    using Projections;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    ///     The company setup mapping.
    /// </summary>
    public class CompanyMapping : BaseProjectionMapping<CompanyEntity, Company>
    {
        /// <summary>
        ///     The convert to projection.
        /// </summary>
        /// <param name="state">
        ///     The state.
        /// </param>
        /// <returns>
        ///     The <see cref="Company" />.
        /// </returns>
        public override Expression<Func<CompanyEntity, Company>> ToProjection(IState state)
        {
            // The body is an expression, so it can be inspected or translated instead of only run.
            // ContactDetails is tested for null, so an entity without contact details gives a null
            // Telephone and Email. CakeSetupStatus falls back to 0 when the entity holds none, so
            // reading and then writing back unchanged stores 0 where there was null.
            return domainEntity => new Company(state)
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
                Email = domainEntity.ContactDetails != null ? domainEntity.ContactDetails.Email : null,

                CompanyUid = domainEntity.CompanyUUID,
                TaxDistrict = domainEntity.TaxDistrict,
                TaxReference = domainEntity.TaxReference,

                OnlineReportsSetup = domainEntity.OnlinePayslipsSetup,
                ShowZeroValuesOnPayslip = domainEntity.ShowZeroValuesOnPayslip,
                OnlineDocumentsSetup = domainEntity.OnlineDocumentsSetup,
                CakeSetupStatus = domainEntity.CakeSetupStatus ?? 0,
                OnlineTimesheetsSetup = domainEntity.OnlineTimesheetsSetup,

                OnlineStartersSetup = domainEntity.OnlineStartersSetup
            };
        }

        /// <summary>
        ///     The convert the projection back into the entity.
        /// </summary>
        /// <param name="projectedEntity">
        ///     The projected entity.
        /// </param>
        /// <param name="domainEntity">
        ///     The entity itself.
        /// </param>
        /// <remarks>
        ///     Note. Not all values updated, but should only need to update any user definable fields, saving the rest of the
        ///     time.
        /// </remarks>
        public override void FromProjection(Company projectedEntity, ref CompanyEntity domainEntity)
        {
            // Every scalar is copied back, UID included, so after this call the entity carries the
            // projection's identity and period values, not only the fields a user would edit.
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
            // Initialise's return value is assigned back before Line1 to Postcode are written, so
            // the six writes below go to the Address object Initialise supplies.
            domainEntity.Address = Initialise(domainEntity.Address);
            domainEntity.Address.Line1 = projectedEntity.Line1;
            domainEntity.Address.Line2 = projectedEntity.Line2;
            domainEntity.Address.Line3 = projectedEntity.Line3;
            domainEntity.Address.Line4 = projectedEntity.Line4;
            domainEntity.Address.Line5 = projectedEntity.Line5;
            domainEntity.Address.Postcode = projectedEntity.Postcode;

            // Same step for ContactDetails, which the read side already treats as optional;
            // Telephone and Email are then written into the object Initialise returns.
            domainEntity.ContactDetails = Initialise(domainEntity.ContactDetails);
            domainEntity.ContactDetails.Telephone = projectedEntity.Telephone;
            domainEntity.ContactDetails.Email = projectedEntity.Email;

            // Names differ across the two types here: CompanyUid on the projection pairs with
            // CompanyUUID on the entity, as on the read side.
            domainEntity.CompanyUUID = projectedEntity.CompanyUid;
            domainEntity.TaxDistrict = projectedEntity.TaxDistrict;
            domainEntity.TaxReference = projectedEntity.TaxReference;

            // The projection's OnlineReportsSetup is stored in the entity's OnlinePayslipsSetup;
            // ToProjection reads the same pair, so renaming either side means updating both
            // methods.
            domainEntity.OnlinePayslipsSetup = projectedEntity.OnlineReportsSetup;
            domainEntity.ShowZeroValuesOnPayslip = projectedEntity.ShowZeroValuesOnPayslip;
            domainEntity.OnlineDocumentsSetup = projectedEntity.OnlineDocumentsSetup;
            domainEntity.CakeSetupStatus = projectedEntity.CakeSetupStatus;
            domainEntity.OnlineTimesheetsSetup = projectedEntity.OnlineTimesheetsSetup;

            domainEntity.OnlineStartersSetup = projectedEntity.OnlineStartersSetup;
        }
    }
}
