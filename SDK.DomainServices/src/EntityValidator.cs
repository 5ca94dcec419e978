/*
 * Routes a domain entity to the validator written for its exact type and hands back that
 * validator's results unchanged. The single static method compares the generic type argument
 * against a fixed list of entity types, one if-block per type, working from top to bottom. On the
 * first equal type it creates a new validator of the matching kind, casts the entity to that
 * concrete type and returns what the validator produces for the entity and the caller's validation
 * context. No state is kept between calls and no branch shares anything with another. When no
 * listed type equals the type argument, the method returns null rather than an empty sequence.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Holds only the static dispatch method below and has no fields, so there is nothing to
    /// construct or configure before calling it, and concurrent calls share no state inside this
    /// class.
    /// </summary>
    public class EntityValidator
    {
        /// <summary>
        /// This method will call the validate method of the specific domain entity that is passed in
        /// </summary>
        /// <typeparam name="T">A domain entity.</typeparam>
        /// <param name="entity">The domain entity.</param>
        /// <param name="validationContext">The validation context.</param>
        /// <returns>The validation results of the matching validator. Null if the entity type has no validator.</returns>
        public static IEnumerable<ValidationResult> Validate<T>(T entity, IEntityValidationContext validationContext) where T : IDomainEntity
        {
            // The test is on the compile-time type argument T, not on entity.GetType(), and ==
            // between Type objects is exact identity with no inheritance. For example, calling
            // Validate(x, ctx) where x is declared as IDomainEntity infers T as IDomainEntity,
            // which equals none of the listed types, so every test fails and the method returns
            // null even when x is really an AddressEntity. Callers must pass a variable of the
            // concrete entity type or give T explicitly. The IDomainEntity constraint lets any
            // implementing type compile, with no promise that a branch exists for it.
            if (typeof(T) == typeof(AddressEntity))
            {
                // Only the matching branch allocates a validator, and it does so on every call.
                // Nothing is cached, so the validator's constructor runs each time and any state
                // it holds lasts only for this one validation. Because new is used with no
                // arguments, each listed validator must keep an accessible parameterless
                // constructor for this file to compile.
                AddressValidator validator = new AddressValidator();
                // The cast goes through object because C# has no direct explicit conversion from a
                // type parameter to a concrete class such as AddressEntity; boxing or widening to
                // object first turns it into an ordinary cast. The branch runs only when T is
                // exactly AddressEntity, so the cast cannot throw: a null reference stays null and
                // a real value always matches. This method checks neither argument for null and
                // passes both on as received.
                return validator.Validate((AddressEntity)(object)entity, validationContext);
            }
            // ContactDetailsEntity and ContactAddressEntity, tested further down, are separate
            // types with separate validators, and neither falls back to the other's branch.
            if (typeof(T) == typeof(ContactDetailsEntity))
            {
                // Every block declares its own local named validator. Each one is scoped to its
                // braces, which is why the same name can be reused in all the blocks without a
                // clash.
                ContactDetailsValidator validator = new ContactDetailsValidator();
                // The validator's sequence is returned as is, with no copying, filtering or
                // merging. If that sequence defers its work, the checks run only when the caller
                // enumerates it, not during this call.
                return validator.Validate((ContactDetailsEntity)(object)entity, validationContext);
            }
            // BankAccountEntity is matched only by itself. CompanyBankAccountEntity,
            // EmployeeBankAccountEntity, PaymentsBankAccountEntity, the tax-authority bank account
            // type and ViewEmployeeBankAccountsEntity each reach their own validator, so a rule
            // meant for every kind of bank account has to be added to each of those validators
            // separately.
            if (typeof(T) == typeof(BankAccountEntity))
            {
                BankAccountValidator validator = new BankAccountValidator();
                return validator.Validate((BankAccountEntity)(object)entity, validationContext);
            }
            // CustomPaymentsEntity through CustomLoansEntity sit together only for reading.
            // CustomReportEntity, further down, shows that a related name can be placed anywhere
            // in the chain without changing the result.
            if (typeof(T) == typeof(CustomPaymentsEntity))
            {
                CustomPaymentsValidator validator = new CustomPaymentsValidator();
                return validator.Validate((CustomPaymentsEntity)(object)entity, validationContext);
            }
            // CustomDeductionsEntity has no link to EmployeeDeductionEntity or DeductionTypeEntity
            // here; each of the three runs only its own validator.
            if (typeof(T) == typeof(CustomDeductionsEntity))
            {
                CustomDeductionsValidator validator = new CustomDeductionsValidator();
                return validator.Validate((CustomDeductionsEntity)(object)entity, validationContext);
            }
            // CustomAttachmentsEntity stays apart from the attachment band, history and type
            // entities and from EmployeeAttachmentEntity; none of those validators runs for it.
            if (typeof(T) == typeof(CustomAttachmentsEntity))
            {
                CustomAttachmentsValidator validator = new CustomAttachmentsValidator();
                return validator.Validate((CustomAttachmentsEntity)(object)entity, validationContext);
            }
            // CustomLoansEntity is separate from EmployeeLoanEntity, LoanHistoryEntity and
            // LoanTypeEntity further down.
            if (typeof(T) == typeof(CustomLoansEntity))
            {
                CustomLoansValidator validator = new CustomLoansValidator();
                return validator.Validate((CustomLoansEntity)(object)entity, validationContext);
            }
            // HolidayEntitlementEntity is matched only here. AdditionalHolidayEntity,
            // HolidaySchemeEntity and NationalHolidayEntity each have their own tests, so
            // validating one of them never runs the entitlement checks.
            if (typeof(T) == typeof(HolidayEntitlementEntity))
            {
                HolidayEntitlementValidator validator = new HolidayEntitlementValidator();
                return validator.Validate((HolidayEntitlementEntity)(object)entity, validationContext);
            }
            // PreviousSSPInformationEntity is unrelated, as far as this dispatch goes, to
            // SSPBandEntity and ViewSspBandsEntity, which are tested later with their own
            // validators.
            if (typeof(T) == typeof(PreviousSSPInformationEntity))
            {
                PreviousSSPInformationValidator validator = new PreviousSSPInformationValidator();
                return validator.Validate((PreviousSSPInformationEntity)(object)entity, validationContext);
            }
            // SalaryEntity and PreviousEmploymentEntity below use casts written with extra spaces;
            // the spacing has no effect and the same double cast through object is compiled.
            if (typeof(T) == typeof(SalaryEntity))
            {
                SalaryValidator validator = new SalaryValidator();
                return validator.Validate((SalaryEntity) (object)entity, validationContext);
            }
            if (typeof(T) == typeof (PreviousEmploymentEntity))
            {
                PreviousEmploymentValidator validator = new PreviousEmploymentValidator();
                return validator.Validate((PreviousEmploymentEntity) (object) entity, validationContext);
            }
            // ElectronicPayslipEntity goes only to its own validator. The online payslip view
            // types and the ViewPayslip types near the end are distinct types and never reach it.
            if (typeof(T) == typeof(ElectronicPayslipEntity))
            {
                ElectronicPayslipValidator validator = new ElectronicPayslipValidator();
                return validator.Validate((ElectronicPayslipEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(TermsOfEmploymentEntity))
            {
                TermsOfEmploymentValidator validator = new TermsOfEmploymentValidator();
                return validator.Validate((TermsOfEmploymentEntity)(object)entity, validationContext);
            }
            // EmployeePictureEntity follows the same pattern: one exact type, one new validator,
            // its result returned directly.
            if (typeof(T) == typeof(EmployeePictureEntity))
            {
                EmployeePictureValidator validator = new EmployeePictureValidator();
                return validator.Validate((EmployeePictureEntity)(object)entity, validationContext);
            }
            // MonthlyTotalsEntity is the last of the types tested before the alphabetical run that
            // starts with AbsenceEntity; position in the chain changes only how many comparisons
            // run before a match, never which validator is chosen.
            if (typeof(T) == typeof(MonthlyTotalsEntity))
            {
                MonthlyTotalsValidator validator = new MonthlyTotalsValidator();
                return validator.Validate((MonthlyTotalsEntity)(object)entity, validationContext);
            }
            // AbsenceEntity reaches AbsenceValidator only. The absence diary, history, patterns
            // and summary view types further down each have their own validator, so a rule change
            // meant to cover all absence data has to be made in every one of them.
            if (typeof(T) == typeof(AbsenceEntity))
            {
                AbsenceValidator validator = new AbsenceValidator();
                return validator.Validate((AbsenceEntity)(object)entity, validationContext);
            }
            // AccessRightEntity is separate from ViewAccessRightsExportEntity and
            // ViewSelectedAccessRightsEntity; singular and plural names are simply different types
            // to the == test.
            if (typeof(T) == typeof(AccessRightEntity))
            {
                AccessRightValidator validator = new AccessRightValidator();
                return validator.Validate((AccessRightEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ActivityEntity))
            {
                ActivityValidator validator = new ActivityValidator();
                return validator.Validate((ActivityEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(AdditionalHolidayEntity))
            {
                AdditionalHolidayValidator validator = new AdditionalHolidayValidator();
                return validator.Validate((AdditionalHolidayEntity)(object)entity, validationContext);
            }
            // AdhocReportEntity, ViewAdHocReportEntity and ViewSimpleAdHocReportEntity differ in
            // casing and wording, and matching is by type identity, so each reaches only its own
            // validator.
            if (typeof(T) == typeof(AdhocReportEntity))
            {
                AdhocReportValidator validator = new AdhocReportValidator();
                return validator.Validate((AdhocReportEntity)(object)entity, validationContext);
            }
            // AttachmentBandEntity, AttachmentHistoryEntity and AttachmentTypeEntity form a group
            // of three independent tests; ViewAttachmentBandsEntity and ViewAttachmentTypesEntity
            // come much later with their own validators.
            if (typeof(T) == typeof(AttachmentBandEntity))
            {
                AttachmentBandValidator validator = new AttachmentBandValidator();
                return validator.Validate((AttachmentBandEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(AttachmentHistoryEntity))
            {
                AttachmentHistoryValidator validator = new AttachmentHistoryValidator();
                return validator.Validate((AttachmentHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(AttachmentTypeEntity))
            {
                AttachmentTypeValidator validator = new AttachmentTypeValidator();
                return validator.Validate((AttachmentTypeEntity)(object)entity, validationContext);
            }
            // AuditLogSettingEntity goes to its own validator; ViewAuditRecordsEntity is a
            // different type handled later.
            if (typeof(T) == typeof(AuditLogSettingEntity))
            {
                AuditLogSettingValidator validator = new AuditLogSettingValidator();
                return validator.Validate((AuditLogSettingEntity)(object)entity, validationContext);
            }
            // ChildCareVoucherBandEntity is tested only once in the chain, so this is its sole
            // route to validation.
            if (typeof(T) == typeof(ChildCareVoucherBandEntity))
            {
                ChildCareVoucherBandValidator validator = new ChildCareVoucherBandValidator();
                return validator.Validate((ChildCareVoucherBandEntity)(object)entity, validationContext);
            }
            // CoinAnalysisEntity is distinct from ViewCoinAnalysisEntity and
            // ViewCoinageHeadingEntity, which each run their own validator further down.
            if (typeof(T) == typeof(CoinAnalysisEntity))
            {
                CoinAnalysisValidator validator = new CoinAnalysisValidator();
                return validator.Validate((CoinAnalysisEntity)(object)entity, validationContext);
            }
            // CompanyEntity runs only CompanyValidator. ViewCompanyEntity and the company stats
            // and tables view types are separate types, so none of their validators run for it and
            // it runs none of theirs.
            if (typeof(T) == typeof(CompanyEntity))
            {
                CompanyValidator validator = new CompanyValidator();
                return validator.Validate((CompanyEntity)(object)entity, validationContext);
            }
            // CompanyBankAccountEntity is one of several bank account types. Each is handled by
            // its own branch.
            if (typeof(T) == typeof(CompanyBankAccountEntity))
            {
                CompanyBankAccountValidator validator = new CompanyBankAccountValidator();
                return validator.Validate((CompanyBankAccountEntity)(object)entity, validationContext);
            }
            // CompanyQDPatternEntity, EmployeeQDPatternEntity, HolidaySchemeQDPatternEntity and
            // ViewCompanyQdPatternsEntity are four separate branches. The difference between QD
            // and Qd in the names is irrelevant, because only type identity is compared.
            if (typeof(T) == typeof(CompanyQDPatternEntity))
            {
                CompanyQDPatternValidator validator = new CompanyQDPatternValidator();
                return validator.Validate((CompanyQDPatternEntity)(object)entity, validationContext);
            }
            // ContactAddressEntity and ViewContactAddressEntity each get their own validator;
            // validating the view type does not run ContactAddressValidator.
            if (typeof(T) == typeof(ContactAddressEntity))
            {
                ContactAddressValidator validator = new ContactAddressValidator();
                return validator.Validate((ContactAddressEntity)(object)entity, validationContext);
            }
            // CostCentreEntity is separate from ViewCostCentresEntity and
            // ViewSelectedCostCentresEntity; a rule for all three needs changes in all three
            // validators.
            if (typeof(T) == typeof(CostCentreEntity))
            {
                CostCentreValidator validator = new CostCentreValidator();
                return validator.Validate((CostCentreEntity)(object)entity, validationContext);
            }
            // CriteriaQueryEntity has a single branch and a single validator.
            if (typeof(T) == typeof(CriteriaQueryEntity))
            {
                CriteriaQueryValidator validator = new CriteriaQueryValidator();
                return validator.Validate((CriteriaQueryEntity)(object)entity, validationContext);
            }
            // CustomReportEntity sits outside the earlier Custom block, which has no effect,
            // because each test is independent of its neighbours.
            if (typeof(T) == typeof(CustomReportEntity))
            {
                CustomReportValidator validator = new CustomReportValidator();
                return validator.Validate((CustomReportEntity)(object)entity, validationContext);
            }
            // DeductionHistoryEntity runs its own validator; ViewEmployeeDeductionHistoryEntity,
            // tested later, does not share it.
            if (typeof(T) == typeof(DeductionHistoryEntity))
            {
                DeductionHistoryValidator validator = new DeductionHistoryValidator();
                return validator.Validate((DeductionHistoryEntity)(object)entity, validationContext);
            }
            // DeductionTypeEntity, ViewDeductionTypesEntity and ViewSelectedDeductionTypesEntity
            // are three distinct types with three distinct validators.
            if (typeof(T) == typeof(DeductionTypeEntity))
            {
                DeductionTypeValidator validator = new DeductionTypeValidator();
                return validator.Validate((DeductionTypeEntity)(object)entity, validationContext);
            }
            // DefaultVarianceEntity and ViewDefaultVariancesEntity are matched in separate
            // branches.
            if (typeof(T) == typeof(DefaultVarianceEntity))
            {
                DefaultVarianceValidator validator = new DefaultVarianceValidator();
                return validator.Validate((DefaultVarianceEntity)(object)entity, validationContext);
            }
            // DepartmentEntity is separate from ViewDepartmentsEntity and
            // ViewSelectedDepartmentsEntity.
            if (typeof(T) == typeof(DepartmentEntity))
            {
                DepartmentValidator validator = new DepartmentValidator();
                return validator.Validate((DepartmentEntity)(object)entity, validationContext);
            }
            // EmployeeReportSelectionEntity is tested before EmployeeEntity; the prefix shared by
            // these names plays no part in matching.
            if (typeof(T) == typeof(EmployeeReportSelectionEntity))
            {
                EmployeeReportSelectionValidator validator = new EmployeeReportSelectionValidator();
                return validator.Validate((EmployeeReportSelectionEntity)(object)entity, validationContext);
            }
            // EmployeeAppraisalEntity and ViewAppraisalsEntity each have their own branch.
            if (typeof(T) == typeof(EmployeeAppraisalEntity))
            {
                EmployeeAppraisalValidator validator = new EmployeeAppraisalValidator();
                return validator.Validate((EmployeeAppraisalEntity)(object)entity, validationContext);
            }
            // EmployeeAttachmentEntity is matched only by itself. The year-to-date type in the
            // next block is a different type, so its values are not checked by
            // EmployeeAttachmentValidator.
            if (typeof(T) == typeof(EmployeeAttachmentEntity))
            {
                EmployeeAttachmentValidator validator = new EmployeeAttachmentValidator();
                return validator.Validate((EmployeeAttachmentEntity)(object)entity, validationContext);
            }
            // Each YTD type here and for deductions, payments and pensions has its own validator
            // beside the non-YTD one. Calling with T as EmployeeAttachmentYTDEntity runs only
            // EmployeeAttachmentYTDValidator.
            if (typeof(T) == typeof(EmployeeAttachmentYTDEntity))
            {
                EmployeeAttachmentYTDValidator validator = new EmployeeAttachmentYTDValidator();
                return validator.Validate((EmployeeAttachmentYTDEntity)(object)entity, validationContext);
            }
            // EmployeeBankAccountEntity is dispatched independently of BankAccountEntity near the
            // top of the chain.
            if (typeof(T) == typeof(EmployeeBankAccountEntity))
            {
                EmployeeBankAccountValidator validator = new EmployeeBankAccountValidator();
                return validator.Validate((EmployeeBankAccountEntity)(object)entity, validationContext);
            }
            // EmployeeCarDetailsEntity and EmployeeCarMileageEntity are separate types.
            // EmployeePersonalCarEntity, ViewEmployeeCarsEntity and ViewPersonalCarsEntity also
            // each have their own branch.
            if (typeof(T) == typeof(EmployeeCarDetailsEntity))
            {
                EmployeeCarDetailsValidator validator = new EmployeeCarDetailsValidator();
                return validator.Validate((EmployeeCarDetailsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(EmployeeCarMileageEntity))
            {
                EmployeeCarMileageValidator validator = new EmployeeCarMileageValidator();
                return validator.Validate((EmployeeCarMileageEntity)(object)entity, validationContext);
            }
            // EmployeeCumulativeEntity reaches only its own validator.
            if (typeof(T) == typeof(EmployeeCumulativeEntity))
            {
                EmployeeCumulativeValidator validator = new EmployeeCumulativeValidator();
                return validator.Validate((EmployeeCumulativeEntity)(object)entity, validationContext);
            }
            // EmployeeDeductionEntity and its YTD counterpart in the next block are validated
            // independently.
            if (typeof(T) == typeof(EmployeeDeductionEntity))
            {
                EmployeeDeductionValidator validator = new EmployeeDeductionValidator();
                return validator.Validate((EmployeeDeductionEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(EmployeeDeductionYTDEntity))
            {
                EmployeeDeductionYTDValidator validator = new EmployeeDeductionYTDValidator();
                return validator.Validate((EmployeeDeductionYTDEntity)(object)entity, validationContext);
            }
            // EmployeeEntity comes after many Employee-prefixed types. That is harmless, because
            // an earlier test like EmployeeAttachmentEntity can only match that exact type, so
            // nothing meant for this branch is caught sooner.
            if (typeof(T) == typeof(EmployeeEntity))
            {
                EmployeeValidator validator = new EmployeeValidator();
                return validator.Validate((EmployeeEntity)(object)entity, validationContext);
            }
            // EmployeeDisciplinaryEntity and ViewDisciplinaryEntity each run their own validator.
            if (typeof(T) == typeof(EmployeeDisciplinaryEntity))
            {
                EmployeeDisciplinaryValidator validator = new EmployeeDisciplinaryValidator();
                return validator.Validate((EmployeeDisciplinaryEntity)(object)entity, validationContext);
            }
            // EmployeeGroupMembershipEntity is tested before EmployeeGroupEntity, but since the
            // tests are exact the order between them does not matter.
            if (typeof(T) == typeof(EmployeeGroupMembershipEntity))
            {
                EmployeeGroupMembershipValidator validator = new EmployeeGroupMembershipValidator();
                return validator.Validate((EmployeeGroupMembershipEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(EmployeeGroupEntity))
            {
                EmployeeGroupValidator validator = new EmployeeGroupValidator();
                return validator.Validate((EmployeeGroupEntity)(object)entity, validationContext);
            }
            // EmployeeHistoryEntity and ViewEmployeeHistoryEntity are matched in separate
            // branches.
            if (typeof(T) == typeof(EmployeeHistoryEntity))
            {
                EmployeeHistoryValidator validator = new EmployeeHistoryValidator();
                return validator.Validate((EmployeeHistoryEntity)(object)entity, validationContext);
            }
            // EmployeeHolidayPatternEntity is separate from the holiday scheme and QD pattern
            // types.
            if (typeof(T) == typeof(EmployeeHolidayPatternEntity))
            {
                EmployeeHolidayPatternValidator validator = new EmployeeHolidayPatternValidator();
                return validator.Validate((EmployeeHolidayPatternEntity)(object)entity, validationContext);
            }
            // EmployeeJobHistoryEntity is distinct from ViewJobHistoryEntity, which is tested
            // later.
            if (typeof(T) == typeof(EmployeeJobHistoryEntity))
            {
                EmployeeJobHistoryValidator validator = new EmployeeJobHistoryValidator();
                return validator.Validate((EmployeeJobHistoryEntity)(object)entity, validationContext);
            }
            // EmployeeLoanEntity is one of several loan types; LoanHistoryEntity, LoanTypeEntity
            // and the employee loan view types each go to a different validator.
            if (typeof(T) == typeof(EmployeeLoanEntity))
            {
                EmployeeLoanValidator validator = new EmployeeLoanValidator();
                return validator.Validate((EmployeeLoanEntity)(object)entity, validationContext);
            }
            // EmployeePaymentEntity, EmployeePaymentYTDEntity, PaymentHistoryEntity,
            // PaymentTypeEntity and the payments-module types are all separate branches.
            if (typeof(T) == typeof(EmployeePaymentEntity))
            {
                EmployeePaymentValidator validator = new EmployeePaymentValidator();
                return validator.Validate((EmployeePaymentEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(EmployeePaymentYTDEntity))
            {
                EmployeePaymentYTDValidator validator = new EmployeePaymentYTDValidator();
                return validator.Validate((EmployeePaymentYTDEntity)(object)entity, validationContext);
            }
            // EmployeePayValuesEntity and ViewCurrentPayValuesEntity are validated independently.
            if (typeof(T) == typeof(EmployeePayValuesEntity))
            {
                EmployeePayValuesValidator validator = new EmployeePayValuesValidator();
                return validator.Validate((EmployeePayValuesEntity)(object)entity, validationContext);
            }
            // EmployeePensionEntity and its YTD counterpart are separate from
            // PensionHistoryEntity, PensionSchemeEntity and PensionTypeEntity.
            if (typeof(T) == typeof(EmployeePensionEntity))
            {
                EmployeePensionValidator validator = new EmployeePensionValidator();
                return validator.Validate((EmployeePensionEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(EmployeePensionYTDEntity))
            {
                EmployeePensionYTDValidator validator = new EmployeePensionYTDValidator();
                return validator.Validate((EmployeePensionYTDEntity)(object)entity, validationContext);
            }
            // EmployeePersonalCarEntity does not share a validator with the company car types
            // above.
            if (typeof(T) == typeof(EmployeePersonalCarEntity))
            {
                EmployeePersonalCarValidator validator = new EmployeePersonalCarValidator();
                return validator.Validate((EmployeePersonalCarEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(EmployeeQDPatternEntity))
            {
                EmployeeQDPatternValidator validator = new EmployeeQDPatternValidator();
                return validator.Validate((EmployeeQDPatternEntity)(object)entity, validationContext);
            }
            // EmployeeStatutoryEntity and ViewEmployeeStatutoryEntity each have their own branch.
            if (typeof(T) == typeof(EmployeeStatutoryEntity))
            {
                EmployeeStatutoryValidator validator = new EmployeeStatutoryValidator();
                return validator.Validate((EmployeeStatutoryEntity)(object)entity, validationContext);
            }
            // EmployeeSubmissionEntity is separate from SubmissionSettingEntity, tested further
            // down.
            if (typeof(T) == typeof(EmployeeSubmissionEntity))
            {
                EmployeeSubmissionValidator validator = new EmployeeSubmissionValidator();
                return validator.Validate((EmployeeSubmissionEntity)(object)entity, validationContext);
            }
            // ForecastEntity runs ForecastValidator only; the forecast settings and values view
            // types have their own validators.
            if (typeof(T) == typeof(ForecastEntity))
            {
                ForecastValidator validator = new ForecastValidator();
                return validator.Validate((ForecastEntity)(object)entity, validationContext);
            }
            // HolidaySchemeEntity is distinct from ViewHolidaySchemesEntity and
            // ViewSelectedHolidaySchemesEntity.
            if (typeof(T) == typeof(HolidaySchemeEntity))
            {
                HolidaySchemeValidator validator = new HolidaySchemeValidator();
                return validator.Validate((HolidaySchemeEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(HolidaySchemeQDPatternEntity))
            {
                HolidaySchemeQDPatternValidator validator = new HolidaySchemeQDPatternValidator();
                return validator.Validate((HolidaySchemeQDPatternEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(HMRCBankAccountEntity))
            {
                HMRCBankAccountValidator validator = new HMRCBankAccountValidator();
                return validator.Validate((HMRCBankAccountEntity)(object)entity, validationContext);
            }
            // LegislationEntity and ViewLegislationEntity are matched separately.
            if (typeof(T) == typeof(LegislationEntity))
            {
                LegislationValidator validator = new LegislationValidator();
                return validator.Validate((LegislationEntity)(object)entity, validationContext);
            }
            // LoanHistoryEntity and LoanTypeEntity below are the two non-employee loan types, each
            // with its own branch.
            if (typeof(T) == typeof(LoanHistoryEntity))
            {
                LoanHistoryValidator validator = new LoanHistoryValidator();
                return validator.Validate((LoanHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(LoanTypeEntity))
            {
                LoanTypeValidator validator = new LoanTypeValidator();
                return validator.Validate((LoanTypeEntity)(object)entity, validationContext);
            }
            // MailItemEntity has only this one test.
            if (typeof(T) == typeof(MailItemEntity))
            {
                MailItemValidator validator = new MailItemValidator();
                return validator.Validate((MailItemEntity)(object)entity, validationContext);
            }
            // MinimumWageEntity and ViewMinimumWagesEntity are matched separately.
            if (typeof(T) == typeof(MinimumWageEntity))
            {
                MinimumWageValidator validator = new MinimumWageValidator();
                return validator.Validate((MinimumWageEntity)(object)entity, validationContext);
            }
            // NIBandEntity, NatInsCategoryEntity, NatInsRateEntity and ViewNiInformationEntity are
            // four unrelated types to this dispatch, whatever their names share.
            if (typeof(T) == typeof(NIBandEntity))
            {
                NIBandValidator validator = new NIBandValidator();
                return validator.Validate((NIBandEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(NatInsCategoryEntity))
            {
                NatInsCategoryValidator validator = new NatInsCategoryValidator();
                return validator.Validate((NatInsCategoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(NatInsRateEntity))
            {
                NatInsRateValidator validator = new NatInsRateValidator();
                return validator.Validate((NatInsRateEntity)(object)entity, validationContext);
            }
            // NationalHolidayEntity and ViewNationalHolidaysEntity each have their own validator.
            if (typeof(T) == typeof(NationalHolidayEntity))
            {
                NationalHolidayValidator validator = new NationalHolidayValidator();
                return validator.Validate((NationalHolidayEntity)(object)entity, validationContext);
            }
            // NominalLinkEntity is distinct from ViewNominalLinkEntity and
            // ViewNLinkSettingsEntity.
            if (typeof(T) == typeof(NominalLinkEntity))
            {
                NominalLinkValidator validator = new NominalLinkValidator();
                return validator.Validate((NominalLinkEntity)(object)entity, validationContext);
            }
            // P60DataEntity, P32PaymentEntity and P38AEmployeeEntity each map to one validator;
            // the view types with matching prefixes are handled far below.
            if (typeof(T) == typeof(P60DataEntity))
            {
                P60DataValidator validator = new P60DataValidator();
                return validator.Validate((P60DataEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(P32PaymentEntity))
            {
                P32PaymentValidator validator = new P32PaymentValidator();
                return validator.Validate((P32PaymentEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(P38AEmployeeEntity))
            {
                P38AEmployeeValidator validator = new P38AEmployeeValidator();
                return validator.Validate((P38AEmployeeEntity)(object)entity, validationContext);
            }
            // PaymentHistoryEntity and PaymentTypeEntity are separate from the Payments-prefixed
            // types, whose names differ by one letter and which are separate types.
            if (typeof(T) == typeof(PaymentHistoryEntity))
            {
                PaymentHistoryValidator validator = new PaymentHistoryValidator();
                return validator.Validate((PaymentHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(PaymentTypeEntity))
            {
                PaymentTypeValidator validator = new PaymentTypeValidator();
                return validator.Validate((PaymentTypeEntity)(object)entity, validationContext);
            }
            // PayrollTaskEntity has a single branch.
            if (typeof(T) == typeof(PayrollTaskEntity))
            {
                PayrollTaskValidator validator = new PayrollTaskValidator();
                return validator.Validate((PayrollTaskEntity)(object)entity, validationContext);
            }
            // UpdateHistoryEntity appears among the payroll and pension tests; its position only
            // affects how many comparisons precede it. ViewUpdateHistoryEntity and
            // ViewUpdatesEntity have their own validators.
            if (typeof(T) == typeof(UpdateHistoryEntity))
            {
                UpdateHistoryValidator validator = new UpdateHistoryValidator();
                return validator.Validate((UpdateHistoryEntity)(object)entity, validationContext);
            }
            // PensionHistoryEntity, PensionSchemeEntity and PensionTypeEntity are independent
            // branches.
            if (typeof(T) == typeof(PensionHistoryEntity))
            {
                PensionHistoryValidator validator = new PensionHistoryValidator();
                return validator.Validate((PensionHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(PensionSchemeEntity))
            {
                PensionSchemeValidator validator = new PensionSchemeValidator();
                return validator.Validate((PensionSchemeEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(PensionTypeEntity))
            {
                PensionTypeValidator validator = new PensionTypeValidator();
                return validator.Validate((PensionTypeEntity)(object)entity, validationContext);
            }
            // PVEExceptionEntity is matched only here.
            if (typeof(T) == typeof(PVEExceptionEntity))
            {
                PVEExceptionValidator validator = new PVEExceptionValidator();
                return validator.Validate((PVEExceptionEntity)(object)entity, validationContext);
            }
            // SSPBandEntity is separate from ViewSspBandsEntity and from
            // PreviousSSPInformationEntity.
            if (typeof(T) == typeof(SSPBandEntity))
            {
                SSPBandValidator validator = new SSPBandValidator();
                return validator.Validate((SSPBandEntity)(object)entity, validationContext);
            }
            // SubmissionSettingEntity is independent of EmployeeSubmissionEntity.
            if (typeof(T) == typeof(SubmissionSettingEntity))
            {
                SubmissionSettingValidator validator = new SubmissionSettingValidator();
                return validator.Validate((SubmissionSettingEntity)(object)entity, validationContext);
            }
            // StatutoryFundingEntity does not share a validator with ViewStatutoryFundingEntity or
            // the P32 statutory funding view types.
            if (typeof(T) == typeof(StatutoryFundingEntity))
            {
                StatutoryFundingValidator validator = new StatutoryFundingValidator();
                return validator.Validate((StatutoryFundingEntity)(object)entity, validationContext);
            }
            // TaxBandEntity, TaxCodeHistoryEntity and TaxParameterEntity are three separate
            // branches; ViewTaxBandsEntity is a fourth.
            if (typeof(T) == typeof(TaxBandEntity))
            {
                TaxBandValidator validator = new TaxBandValidator();
                return validator.Validate((TaxBandEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(TaxCodeHistoryEntity))
            {
                TaxCodeHistoryValidator validator = new TaxCodeHistoryValidator();
                return validator.Validate((TaxCodeHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(TaxParameterEntity))
            {
                TaxParameterValidator validator = new TaxParameterValidator();
                return validator.Validate((TaxParameterEntity)(object)entity, validationContext);
            }
            // TYEProgressEntity has a single branch.
            if (typeof(T) == typeof(TYEProgressEntity))
            {
                TYEProgressValidator validator = new TYEProgressValidator();
                return validator.Validate((TYEProgressEntity)(object)entity, validationContext);
            }
            // UserNameEntity is distinct from ViewUserAccessEntity.
            if (typeof(T) == typeof(UserNameEntity))
            {
                UserNameValidator validator = new UserNameValidator();
                return validator.Validate((UserNameEntity)(object)entity, validationContext);
            }
            // VarianceReportEntity is separate from ViewVarianceEntity and the default variance
            // types.
            if (typeof(T) == typeof(VarianceReportEntity))
            {
                VarianceReportValidator validator = new VarianceReportValidator();
                return validator.Validate((VarianceReportEntity)(object)entity, validationContext);
            }
            // AutoEnrolmentBandEntity is separate from ViewAutoEnrolmentBandsEntity and
            // ViewProrataEnrolmentBandsEntity.
            if (typeof(T) == typeof(AutoEnrolmentBandEntity))
            {
                AutoEnrolmentBandValidator validator = new AutoEnrolmentBandValidator();
                return validator.Validate((AutoEnrolmentBandEntity)(object)entity, validationContext);
            }
            // EmployeeAEInformationGivenEntity and EmployeeAEPostponementEntity differ from the
            // later ViewEmployeeAe types only in prefix and casing in their names, yet they are
            // distinct types with separate validators.
            if (typeof(T) == typeof(EmployeeAEInformationGivenEntity))
            {
                EmployeeAEInformationGivenValidator validator = new EmployeeAEInformationGivenValidator();
                return validator.Validate((EmployeeAEInformationGivenEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(EmployeeAEPostponementEntity))
            {
                EmployeeAEPostponementValidator validator = new EmployeeAEPostponementValidator();
                return validator.Validate((EmployeeAEPostponementEntity)(object)entity, validationContext);
            }
            // EmployerAENoticeReceivedEntity and ViewEmployerAeNoticeReceivedEntity are matched
            // separately.
            if (typeof(T) == typeof(EmployerAENoticeReceivedEntity))
            {
                EmployerAENoticeReceivedValidator validator = new EmployerAENoticeReceivedValidator();
                return validator.Validate((EmployerAENoticeReceivedEntity)(object)entity, validationContext);
            }
            // EmployeeAutoEnrolmentEntity is independent of ViewEmployeeAutoEnrolmentEntity and
            // the enrolment date view type.
            if (typeof(T) == typeof(EmployeeAutoEnrolmentEntity))
            {
                EmployeeAutoEnrolmentValidator validator = new EmployeeAutoEnrolmentValidator();
                return validator.Validate((EmployeeAutoEnrolmentEntity)(object)entity, validationContext);
            }
            // AutoEnrolmentSettingEntity and AutoEnrolmentSettingsOverrideEntity are two types, so
            // an override object is never checked by the base setting validator, and the reverse
            // is also true.
            if (typeof(T) == typeof(AutoEnrolmentSettingEntity))
            {
                AutoEnrolmentSettingValidator validator = new AutoEnrolmentSettingValidator();
                return validator.Validate((AutoEnrolmentSettingEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(AutoEnrolmentSettingsOverrideEntity))
            {
                AutoEnrolmentSettingsOverrideValidator validator = new AutoEnrolmentSettingsOverrideValidator();
                return validator.Validate((AutoEnrolmentSettingsOverrideEntity)(object)entity, validationContext);
            }
            // The company setting and tier types in this block and the next have their own
            // validators, separate from the view tier type tested later, whose name differs only
            // in casing.
            if (typeof(T) == typeof(GARRADEXPensionsCompanySettingEntity))
            {
                GARRADEXPensionsCompanySettingValidator validator = new GARRADEXPensionsCompanySettingValidator();
                return validator.Validate((GARRADEXPensionsCompanySettingEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(GARRADEXPensionsTierEntity))
            {
                GARRADEXPensionsTierValidator validator = new GARRADEXPensionsTierValidator();
                return validator.Validate((GARRADEXPensionsTierEntity)(object)entity, validationContext);
            }
            // PaymentsSettingEntity opens the payments-module types; each one from here to the
            // transaction tag maps to a single validator.
            if (typeof(T) == typeof(PaymentsSettingEntity))
            {
                PaymentsSettingValidator validator = new PaymentsSettingValidator();
                return validator.Validate((PaymentsSettingEntity)(object)entity, validationContext);
            }
            // EmployeeDocumentHostingEntity sits inside the payments run, which has no effect on
            // matching.
            if (typeof(T) == typeof(EmployeeDocumentHostingEntity))
            {
                EmployeeDocumentHostingValidator validator = new EmployeeDocumentHostingValidator();
                return validator.Validate((EmployeeDocumentHostingEntity)(object)entity, validationContext);
            }
            // The employee pension info type here is separate from EmployeePensionEntity.
            if (typeof(T) == typeof(EmployeeGARRADEXPensionInfoEntity))
            {
                EmployeeGARRADEXPensionInfoValidator validator = new EmployeeGARRADEXPensionInfoValidator();
                return validator.Validate((EmployeeGARRADEXPensionInfoEntity)(object)entity, validationContext);
            }
            // PaymentsBankAccountEntity is one more bank account type with its own branch.
            if (typeof(T) == typeof(PaymentsBankAccountEntity))
            {
                PaymentsBankAccountValidator validator = new PaymentsBankAccountValidator();
                return validator.Validate((PaymentsBankAccountEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(PaymentsBatchReferenceEntity))
            {
                PaymentsBatchReferenceValidator validator = new PaymentsBatchReferenceValidator();
                return validator.Validate((PaymentsBatchReferenceEntity)(object)entity, validationContext);
            }
            // PaymentsCreditorEntity and PaymentsCreditorTagEntity, tested much later, are
            // separate types; a creditor tag is never checked by PaymentsCreditorValidator.
            if (typeof(T) == typeof(PaymentsCreditorEntity))
            {
                PaymentsCreditorValidator validator = new PaymentsCreditorValidator();
                return validator.Validate((PaymentsCreditorEntity)(object)entity, validationContext);
            }
            // PaymentsTagEntity and PaymentsTransactionTagEntity are distinct, as are
            // PaymentsTransactionEntity and its tag type.
            if (typeof(T) == typeof(PaymentsTagEntity))
            {
                PaymentsTagValidator validator = new PaymentsTagValidator();
                return validator.Validate((PaymentsTagEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(PaymentsTransactionEntity))
            {
                PaymentsTransactionValidator validator = new PaymentsTransactionValidator();
                return validator.Validate((PaymentsTransactionEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(PaymentsTransactionTagEntity))
            {
                PaymentsTransactionTagValidator validator = new PaymentsTransactionTagValidator();
                return validator.Validate((PaymentsTransactionTagEntity)(object)entity, validationContext);
            }
            // PostStagingDateDetailsEntity and ViewPostStagingDateDetailsEntity are validated
            // independently.
            if (typeof(T) == typeof(PostStagingDateDetailsEntity))
            {
                PostStagingDateDetailsValidator validator = new PostStagingDateDetailsValidator();
                return validator.Validate((PostStagingDateDetailsEntity)(object)entity, validationContext);
            }
            // This pension scheme type is distinct from PensionSchemeEntity and
            // ViewPensionSchemesEntity.
            if (typeof(T) == typeof(PDXPensionSchemeEntity))
            {
                PDXPensionSchemeValidator validator = new PDXPensionSchemeValidator();
                return validator.Validate((PDXPensionSchemeEntity)(object)entity, validationContext);
            }
            // The three online payslip view types here differ from one another and from
            // ElectronicPayslipEntity, and each has its own validator.
            if (typeof(T) == typeof(ViewOnlinepayslipsEntity))
            {
                ViewOnlinepayslipsValidator validator = new ViewOnlinepayslipsValidator();
                return validator.Validate((ViewOnlinepayslipsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewOnlinepayslipsHistoricalEntity))
            {
                ViewOnlinepayslipsHistoricalValidator validator = new ViewOnlinepayslipsHistoricalValidator();
                return validator.Validate((ViewOnlinepayslipsHistoricalEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewOnlinepayslipsHistoricalPensionDataEntity))
            {
                ViewOnlinepayslipsHistoricalPensionDataValidator validator = new ViewOnlinepayslipsHistoricalPensionDataValidator();
                return validator.Validate((ViewOnlinepayslipsHistoricalPensionDataEntity)(object)entity, validationContext);
            }
            // CyclicalReenrolmentDetailsHistoryEntity and
            // ViewCyclicalReenrolmentDetailsHistoryEntity are matched separately.
            if (typeof(T) == typeof(CyclicalReenrolmentDetailsHistoryEntity))
            {
                CyclicalReenrolmentDetailsHistoryValidator validator = new CyclicalReenrolmentDetailsHistoryValidator();
                return validator.Validate((CyclicalReenrolmentDetailsHistoryEntity)(object)entity, validationContext);
            }
            // EmployeeTimesheetLookupEntity is the last non-View type before the long run of
            // View-prefixed types.
            if (typeof(T) == typeof(EmployeeTimesheetLookupEntity))
            {
                EmployeeTimesheetLookupValidator validator = new EmployeeTimesheetLookupValidator();
                return validator.Validate((EmployeeTimesheetLookupEntity)(object)entity, validationContext);
            }
            // From here to ViewVarianceEntity every type name starts with View, but each test is
            // still exact; there is no shared validator and no fallback to the non-View entity of
            // a similar name.
            if (typeof(T) == typeof(ViewAbsenceDiaryEntity))
            {
                ViewAbsenceDiaryValidator validator = new ViewAbsenceDiaryValidator();
                return validator.Validate((ViewAbsenceDiaryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewAbsenceHistoryEntity))
            {
                ViewAbsenceHistoryValidator validator = new ViewAbsenceHistoryValidator();
                return validator.Validate((ViewAbsenceHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewAbsencePatternsEntity))
            {
                ViewAbsencePatternsValidator validator = new ViewAbsencePatternsValidator();
                return validator.Validate((ViewAbsencePatternsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewAbsenceSummaryEntity))
            {
                ViewAbsenceSummaryValidator validator = new ViewAbsenceSummaryValidator();
                return validator.Validate((ViewAbsenceSummaryEntity)(object)entity, validationContext);
            }
            // ViewAccessRightsExportEntity is distinct from AccessRightEntity and
            // ViewSelectedAccessRightsEntity.
            if (typeof(T) == typeof(ViewAccessRightsExportEntity))
            {
                ViewAccessRightsExportValidator validator = new ViewAccessRightsExportValidator();
                return validator.Validate((ViewAccessRightsExportEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewAdHocReportEntity))
            {
                ViewAdHocReportValidator validator = new ViewAdHocReportValidator();
                return validator.Validate((ViewAdHocReportEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewAppraisalsEntity))
            {
                ViewAppraisalsValidator validator = new ViewAppraisalsValidator();
                return validator.Validate((ViewAppraisalsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewAttachmentAnalysisEntity))
            {
                ViewAttachmentAnalysisValidator validator = new ViewAttachmentAnalysisValidator();
                return validator.Validate((ViewAttachmentAnalysisEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewAttachmentBandsEntity))
            {
                ViewAttachmentBandsValidator validator = new ViewAttachmentBandsValidator();
                return validator.Validate((ViewAttachmentBandsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewAttachmentTypesEntity))
            {
                ViewAttachmentTypesValidator validator = new ViewAttachmentTypesValidator();
                return validator.Validate((ViewAttachmentTypesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewAuditRecordsEntity))
            {
                ViewAuditRecordsValidator validator = new ViewAuditRecordsValidator();
                return validator.Validate((ViewAuditRecordsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewAutoEnrolmentBandsEntity))
            {
                ViewAutoEnrolmentBandsValidator validator = new ViewAutoEnrolmentBandsValidator();
                return validator.Validate((ViewAutoEnrolmentBandsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewAutoEnrolmentSettingsEntity))
            {
                ViewAutoEnrolmentSettingsValidator validator = new ViewAutoEnrolmentSettingsValidator();
                return validator.Validate((ViewAutoEnrolmentSettingsEntity)(object)entity, validationContext);
            }
            // ViewBusinessMileageBandEntity is unrelated to EmployeeCarMileageEntity here; the two
            // never share a validator.
            if (typeof(T) == typeof(ViewBusinessMileageBandEntity))
            {
                ViewBusinessMileageBandValidator validator = new ViewBusinessMileageBandValidator();
                return validator.Validate((ViewBusinessMileageBandEntity)(object)entity, validationContext);
            }
            // ViewCashAnalysisEntity and ViewCoinAnalysisEntity are separate branches.
            if (typeof(T) == typeof(ViewCashAnalysisEntity))
            {
                ViewCashAnalysisValidator validator = new ViewCashAnalysisValidator();
                return validator.Validate((ViewCashAnalysisEntity)(object)entity, validationContext);
            }
            // ViewCo2NonAppReductionsEntity and ViewCo2ReductionsEntity are two types with two
            // validators.
            if (typeof(T) == typeof(ViewCo2NonAppReductionsEntity))
            {
                ViewCo2NonAppReductionsValidator validator = new ViewCo2NonAppReductionsValidator();
                return validator.Validate((ViewCo2NonAppReductionsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewCo2ReductionsEntity))
            {
                ViewCo2ReductionsValidator validator = new ViewCo2ReductionsValidator();
                return validator.Validate((ViewCo2ReductionsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewCoinageHeadingEntity))
            {
                ViewCoinageHeadingValidator validator = new ViewCoinageHeadingValidator();
                return validator.Validate((ViewCoinageHeadingEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewCoinAnalysisEntity))
            {
                ViewCoinAnalysisValidator validator = new ViewCoinAnalysisValidator();
                return validator.Validate((ViewCoinAnalysisEntity)(object)entity, validationContext);
            }
            // ViewCompanyEntity, ViewCompanyStatsEntity, ViewCompanyTablesEntity and
            // ViewCompanyTablesCurrentEntity are four separate branches.
            if (typeof(T) == typeof(ViewCompanyEntity))
            {
                ViewCompanyValidator validator = new ViewCompanyValidator();
                return validator.Validate((ViewCompanyEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewCompanyQdPatternsEntity))
            {
                ViewCompanyQdPatternsValidator validator = new ViewCompanyQdPatternsValidator();
                return validator.Validate((ViewCompanyQdPatternsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewCompanyStatsEntity))
            {
                ViewCompanyStatsValidator validator = new ViewCompanyStatsValidator();
                return validator.Validate((ViewCompanyStatsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewCompanyTablesEntity))
            {
                ViewCompanyTablesValidator validator = new ViewCompanyTablesValidator();
                return validator.Validate((ViewCompanyTablesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewCompanyTablesCurrentEntity))
            {
                ViewCompanyTablesCurrentValidator validator = new ViewCompanyTablesCurrentValidator();
                return validator.Validate((ViewCompanyTablesCurrentEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewContactAddressEntity))
            {
                ViewContactAddressValidator validator = new ViewContactAddressValidator();
                return validator.Validate((ViewContactAddressEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewCostCentresEntity))
            {
                ViewCostCentresValidator validator = new ViewCostCentresValidator();
                return validator.Validate((ViewCostCentresEntity)(object)entity, validationContext);
            }
            // ViewCsaDeoExportEntity and ViewCsaReportEntity each go to their own validator.
            if (typeof(T) == typeof(ViewCsaDeoExportEntity))
            {
                ViewCsaDeoExportValidator validator = new ViewCsaDeoExportValidator();
                return validator.Validate((ViewCsaDeoExportEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewCsaReportEntity))
            {
                ViewCsaReportValidator validator = new ViewCsaReportValidator();
                return validator.Validate((ViewCsaReportEntity)(object)entity, validationContext);
            }
            // ViewCurrentPayslipContactDetailsEntity is separate from ContactDetailsEntity near
            // the top of the chain.
            if (typeof(T) == typeof(ViewCurrentPayslipContactDetailsEntity))
            {
                ViewCurrentPayslipContactDetailsValidator validator = new ViewCurrentPayslipContactDetailsValidator();
                return validator.Validate((ViewCurrentPayslipContactDetailsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewCurrentPayValuesEntity))
            {
                ViewCurrentPayValuesValidator validator = new ViewCurrentPayValuesValidator();
                return validator.Validate((ViewCurrentPayValuesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewCyclicalReenrolmentDetailsHistoryEntity))
            {
                ViewCyclicalReenrolmentDetailsHistoryValidator validator = new ViewCyclicalReenrolmentDetailsHistoryValidator();
                return validator.Validate((ViewCyclicalReenrolmentDetailsHistoryEntity)(object)entity, validationContext);
            }
            // The missing space after if is only layout; this test behaves like all the others.
            if(typeof(T) == typeof(ViewDateParametersEntity))
            {
                ViewDateParametersValidator validator = new ViewDateParametersValidator();
                return validator.Validate((ViewDateParametersEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewDeductionAnalysisEntity))
            {
                ViewDeductionAnalysisValidator validator = new ViewDeductionAnalysisValidator();
                return validator.Validate((ViewDeductionAnalysisEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewDeductionTypesEntity))
            {
                ViewDeductionTypesValidator validator = new ViewDeductionTypesValidator();
                return validator.Validate((ViewDeductionTypesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewDefaultVariancesEntity))
            {
                ViewDefaultVariancesValidator validator = new ViewDefaultVariancesValidator();
                return validator.Validate((ViewDefaultVariancesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewDepartmentsEntity))
            {
                ViewDepartmentsValidator validator = new ViewDepartmentsValidator();
                return validator.Validate((ViewDepartmentsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewDisciplinaryEntity))
            {
                ViewDisciplinaryValidator validator = new ViewDisciplinaryValidator();
                return validator.Validate((ViewDisciplinaryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeeHistoryEntity))
            {
                ViewEmployeeHistoryValidator validator = new ViewEmployeeHistoryValidator();
                return validator.Validate((ViewEmployeeHistoryEntity)(object)entity, validationContext);
            }
            // ViewEmployeeAeInformationGivenEntity and ViewEmployeeAePostponementEntity are
            // distinct from the EmployeeAE types tested earlier.
            if (typeof(T) == typeof(ViewEmployeeAeInformationGivenEntity))
            {
                ViewEmployeeAeInformationGivenValidator validator = new ViewEmployeeAeInformationGivenValidator();
                return validator.Validate((ViewEmployeeAeInformationGivenEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeeAePostponementEntity))
            {
                ViewEmployeeAePostponementValidator validator = new ViewEmployeeAePostponementValidator();
                return validator.Validate((ViewEmployeeAePostponementEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeeAttachmentHistoryEntity))
            {
                ViewEmployeeAttachmentHistoryValidator validator = new ViewEmployeeAttachmentHistoryValidator();
                return validator.Validate((ViewEmployeeAttachmentHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeeAttachmentsEntity))
            {
                ViewEmployeeAttachmentsValidator validator = new ViewEmployeeAttachmentsValidator();
                return validator.Validate((ViewEmployeeAttachmentsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeeAutoEnrolmentEntity))
            {
                ViewEmployeeAutoEnrolmentValidator validator = new ViewEmployeeAutoEnrolmentValidator();
                return validator.Validate((ViewEmployeeAutoEnrolmentEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeeBankAccountsEntity))
            {
                ViewEmployeeBankAccountsValidator validator = new ViewEmployeeBankAccountsValidator();
                return validator.Validate((ViewEmployeeBankAccountsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeeCarsEntity))
            {
                ViewEmployeeCarsValidator validator = new ViewEmployeeCarsValidator();
                return validator.Validate((ViewEmployeeCarsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeeDeductionHistoryEntity))
            {
                ViewEmployeeDeductionHistoryValidator validator = new ViewEmployeeDeductionHistoryValidator();
                return validator.Validate((ViewEmployeeDeductionHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeeDeductionsEntity))
            {
                ViewEmployeeDeductionsValidator validator = new ViewEmployeeDeductionsValidator();
                return validator.Validate((ViewEmployeeDeductionsEntity)(object)entity, validationContext);
            }
            // ViewEmployeeEnrolmentDateEntity and ViewEmployeePostponementDateEntity are separate
            // branches.
            if (typeof(T) == typeof(ViewEmployeeEnrolmentDateEntity))
            {
                ViewEmployeeEnrolmentDateValidator validator = new ViewEmployeeEnrolmentDateValidator();
                return validator.Validate((ViewEmployeeEnrolmentDateEntity)(object)entity, validationContext);
            }
            // ViewEmployeeExportEntity has its own validator, separate from ViewEmployeesEntity.
            if (typeof(T) == typeof(ViewEmployeeExportEntity))
            {
                ViewEmployeeExportValidator validator = new ViewEmployeeExportValidator();
                return validator.Validate((ViewEmployeeExportEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeeLoanHistoryEntity))
            {
                ViewEmployeeLoanHistoryValidator validator = new ViewEmployeeLoanHistoryValidator();
                return validator.Validate((ViewEmployeeLoanHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeeLoansEntity))
            {
                ViewEmployeeLoansValidator validator = new ViewEmployeeLoansValidator();
                return validator.Validate((ViewEmployeeLoansEntity)(object)entity, validationContext);
            }
            // ViewEmployeePayElementHistoryEntity is separate from the payment history view types
            // that follow.
            if (typeof(T) == typeof(ViewEmployeePayElementHistoryEntity))
            {
                ViewEmployeePayElementHistoryValidator validator = new ViewEmployeePayElementHistoryValidator();
                return validator.Validate((ViewEmployeePayElementHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeePaymentHistoryEntity))
            {
                ViewEmployeePaymentHistoryValidator validator = new ViewEmployeePaymentHistoryValidator();
                return validator.Validate((ViewEmployeePaymentHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeePaymentsEntity))
            {
                ViewEmployeePaymentsValidator validator = new ViewEmployeePaymentsValidator();
                return validator.Validate((ViewEmployeePaymentsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeePensionHistoryEntity))
            {
                ViewEmployeePensionHistoryValidator validator = new ViewEmployeePensionHistoryValidator();
                return validator.Validate((ViewEmployeePensionHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeePensionsEntity))
            {
                ViewEmployeePensionsValidator validator = new ViewEmployeePensionsValidator();
                return validator.Validate((ViewEmployeePensionsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeePostponementDateEntity))
            {
                ViewEmployeePostponementDateValidator validator = new ViewEmployeePostponementDateValidator();
                return validator.Validate((ViewEmployeePostponementDateEntity)(object)entity, validationContext);
            }
            // ViewEmployeesEntity, ViewEmployeesCoreEntity and ViewEmployeesYtdEntity are three
            // distinct types; passing the core type runs only ViewEmployeesCoreValidator.
            if (typeof(T) == typeof(ViewEmployeesEntity))
            {
                ViewEmployeesValidator validator = new ViewEmployeesValidator();
                return validator.Validate((ViewEmployeesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeesCoreEntity))
            {
                ViewEmployeesCoreValidator validator = new ViewEmployeesCoreValidator();
                return validator.Validate((ViewEmployeesCoreEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeesYtdEntity))
            {
                ViewEmployeesYtdValidator validator = new ViewEmployeesYtdValidator();
                return validator.Validate((ViewEmployeesYtdEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployeeStatutoryEntity))
            {
                ViewEmployeeStatutoryValidator validator = new ViewEmployeeStatutoryValidator();
                return validator.Validate((ViewEmployeeStatutoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewEmployerAeNoticeReceivedEntity))
            {
                ViewEmployerAeNoticeReceivedValidator validator = new ViewEmployerAeNoticeReceivedValidator();
                return validator.Validate((ViewEmployerAeNoticeReceivedEntity)(object)entity, validationContext);
            }
            // ViewEmployerStatusEntity has a single branch.
            if (typeof(T) == typeof(ViewEmployerStatusEntity))
            {
                ViewEmployerStatusValidator validator = new ViewEmployerStatusValidator();
                return validator.Validate((ViewEmployerStatusEntity)(object)entity, validationContext);
            }
            // ViewForecastSettingsEntity and ViewForecastValuesEntity are matched separately from
            // ForecastEntity.
            if (typeof(T) == typeof(ViewForecastSettingsEntity))
            {
                ViewForecastSettingsValidator validator = new ViewForecastSettingsValidator();
                return validator.Validate((ViewForecastSettingsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewForecastValuesEntity))
            {
                ViewForecastValuesValidator validator = new ViewForecastValuesValidator();
                return validator.Validate((ViewForecastValuesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewHolidaySchemeQdPatternsEntity))
            {
                ViewHolidaySchemeQdPatternsValidator validator = new ViewHolidaySchemeQdPatternsValidator();
                return validator.Validate((ViewHolidaySchemeQdPatternsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewHolidaySchemesEntity))
            {
                ViewHolidaySchemesValidator validator = new ViewHolidaySchemesValidator();
                return validator.Validate((ViewHolidaySchemesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewJobHistoryEntity))
            {
                ViewJobHistoryValidator validator = new ViewJobHistoryValidator();
                return validator.Validate((ViewJobHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewLegislationEntity))
            {
                ViewLegislationValidator validator = new ViewLegislationValidator();
                return validator.Validate((ViewLegislationEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewLoanAnalysisEntity))
            {
                ViewLoanAnalysisValidator validator = new ViewLoanAnalysisValidator();
                return validator.Validate((ViewLoanAnalysisEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewLoanTypesEntity))
            {
                ViewLoanTypesValidator validator = new ViewLoanTypesValidator();
                return validator.Validate((ViewLoanTypesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewMinimumWagesEntity))
            {
                ViewMinimumWagesValidator validator = new ViewMinimumWagesValidator();
                return validator.Validate((ViewMinimumWagesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewNationalHolidaysEntity))
            {
                ViewNationalHolidaysValidator validator = new ViewNationalHolidaysValidator();
                return validator.Validate((ViewNationalHolidaysEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewGarradexPensionsTiersEntity))
            {
                ViewGarradexPensionsTiersValidator validator = new ViewGarradexPensionsTiersValidator();
                return validator.Validate((ViewGarradexPensionsTiersEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewNiInformationEntity))
            {
                ViewNiInformationValidator validator = new ViewNiInformationValidator();
                return validator.Validate((ViewNiInformationEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewNLinkSettingsEntity))
            {
                ViewNLinkSettingsValidator validator = new ViewNLinkSettingsValidator();
                return validator.Validate((ViewNLinkSettingsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewNominalLinkEntity))
            {
                ViewNominalLinkValidator validator = new ViewNominalLinkValidator();
                return validator.Validate((ViewNominalLinkEntity)(object)entity, validationContext);
            }
            // ViewP11Entity and ViewP11HeadingEntity are two types, so a heading object never goes
            // through the row validator.
            if (typeof(T) == typeof(ViewP11Entity))
            {
                ViewP11Validator validator = new ViewP11Validator();
                return validator.Validate((ViewP11Entity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewP11HeadingEntity))
            {
                ViewP11HeadingValidator validator = new ViewP11HeadingValidator();
                return validator.Validate((ViewP11HeadingEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewP14Entity))
            {
                ViewP14Validator validator = new ViewP14Validator();
                return validator.Validate((ViewP14Entity)(object)entity, validationContext);
            }
            // The ViewP32 types from here down are five separate branches, including two statutory
            // funding variants and a payments type; each one gets its own validator and none falls
            // back to ViewP32Validator.
            if (typeof(T) == typeof(ViewP32Entity))
            {
                ViewP32Validator validator = new ViewP32Validator();
                return validator.Validate((ViewP32Entity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewP32StatutoryFundingEntity))
            {
                ViewP32StatutoryFundingValidator validator = new ViewP32StatutoryFundingValidator();
                return validator.Validate((ViewP32StatutoryFundingEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewP32From2017Entity))
            {
                ViewP32From2017Validator validator = new ViewP32From2017Validator();
                return validator.Validate((ViewP32From2017Entity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewP32PaymentsEntity))
            {
                ViewP32PaymentsValidator validator = new ViewP32PaymentsValidator();
                return validator.Validate((ViewP32PaymentsEntity)(object)entity, validationContext);
            }
            // ViewP32StatutoryFunding2Entity is distinct from ViewP32StatutoryFundingEntity and
            // from ViewStatutoryFundingEntity further down.
            if (typeof(T) == typeof(ViewP32StatutoryFunding2Entity))
            {
                ViewP32StatutoryFunding2Validator validator = new ViewP32StatutoryFunding2Validator();
                return validator.Validate((ViewP32StatutoryFunding2Entity)(object)entity, validationContext);
            }
            // ViewP35Entity and ViewP35ResponseEntity are matched separately.
            if (typeof(T) == typeof(ViewP35Entity))
            {
                ViewP35Validator validator = new ViewP35Validator();
                return validator.Validate((ViewP35Entity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewP35ResponseEntity))
            {
                ViewP35ResponseValidator validator = new ViewP35ResponseValidator();
                return validator.Validate((ViewP35ResponseEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewP38AEmployeesEntity))
            {
                ViewP38AEmployeesValidator validator = new ViewP38AEmployeesValidator();
                return validator.Validate((ViewP38AEmployeesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewPaymentAnalysisEntity))
            {
                ViewPaymentAnalysisValidator validator = new ViewPaymentAnalysisValidator();
                return validator.Validate((ViewPaymentAnalysisEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewPaymentTypesEntity))
            {
                ViewPaymentTypesValidator validator = new ViewPaymentTypesValidator();
                return validator.Validate((ViewPaymentTypesEntity)(object)entity, validationContext);
            }
            // The four ViewPayslip types run four different validators.
            if (typeof(T) == typeof(ViewPayslipAttachmentsEntity))
            {
                ViewPayslipAttachmentsValidator validator = new ViewPayslipAttachmentsValidator();
                return validator.Validate((ViewPayslipAttachmentsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewPayslipDeductionsEntity))
            {
                ViewPayslipDeductionsValidator validator = new ViewPayslipDeductionsValidator();
                return validator.Validate((ViewPayslipDeductionsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewPayslipLoansEntity))
            {
                ViewPayslipLoansValidator validator = new ViewPayslipLoansValidator();
                return validator.Validate((ViewPayslipLoansEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewPayslipPaymentsEntity))
            {
                ViewPayslipPaymentsValidator validator = new ViewPayslipPaymentsValidator();
                return validator.Validate((ViewPayslipPaymentsEntity)(object)entity, validationContext);
            }
            // ViewPendingSchemeDetailsEntity has a single branch.
            if (typeof(T) == typeof(ViewPendingSchemeDetailsEntity))
            {
                ViewPendingSchemeDetailsValidator validator = new ViewPendingSchemeDetailsValidator();
                return validator.Validate((ViewPendingSchemeDetailsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewPensionSchemesEntity))
            {
                ViewPensionSchemesValidator validator = new ViewPensionSchemesValidator();
                return validator.Validate((ViewPensionSchemesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewPersonalCarsEntity))
            {
                ViewPersonalCarsValidator validator = new ViewPersonalCarsValidator();
                return validator.Validate((ViewPersonalCarsEntity)(object)entity, validationContext);
            }
            // ViewPostGraduateLoanRatesEntity and PostgraduateLoanRatesEntity, tested later,
            // differ in casing and prefix and are separate types with separate validators.
            if (typeof(T) == typeof(ViewPostGraduateLoanRatesEntity))
            {
                ViewPostGraduateLoanRatesValidator validator = new ViewPostGraduateLoanRatesValidator();
                return validator.Validate((ViewPostGraduateLoanRatesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewPostStagingDateDetailsEntity))
            {
                ViewPostStagingDateDetailsValidator validator = new ViewPostStagingDateDetailsValidator();
                return validator.Validate((ViewPostStagingDateDetailsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewProrataEnrolmentBandsEntity))
            {
                ViewProrataEnrolmentBandsValidator validator = new ViewProrataEnrolmentBandsValidator();
                return validator.Validate((ViewProrataEnrolmentBandsEntity)(object)entity, validationContext);
            }
            // The seven ViewSelected types from here on each have their own validator and do not
            // share one with the non-selected view types of a similar name.
            if (typeof(T) == typeof(ViewSelectedAccessRightsEntity))
            {
                ViewSelectedAccessRightsValidator validator = new ViewSelectedAccessRightsValidator();
                return validator.Validate((ViewSelectedAccessRightsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewSelectedCostCentresEntity))
            {
                ViewSelectedCostCentresValidator validator = new ViewSelectedCostCentresValidator();
                return validator.Validate((ViewSelectedCostCentresEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewSelectedDeductionTypesEntity))
            {
                ViewSelectedDeductionTypesValidator validator = new ViewSelectedDeductionTypesValidator();
                return validator.Validate((ViewSelectedDeductionTypesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewSelectedDepartmentsEntity))
            {
                ViewSelectedDepartmentsValidator validator = new ViewSelectedDepartmentsValidator();
                return validator.Validate((ViewSelectedDepartmentsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewSelectedHolidaySchemesEntity))
            {
                ViewSelectedHolidaySchemesValidator validator = new ViewSelectedHolidaySchemesValidator();
                return validator.Validate((ViewSelectedHolidaySchemesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewSelectedLoanTypesEntity))
            {
                ViewSelectedLoanTypesValidator validator = new ViewSelectedLoanTypesValidator();
                return validator.Validate((ViewSelectedLoanTypesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewSelectedPaymentTypesEntity))
            {
                ViewSelectedPaymentTypesValidator validator = new ViewSelectedPaymentTypesValidator();
                return validator.Validate((ViewSelectedPaymentTypesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewSelectedPensionSchemesEntity))
            {
                ViewSelectedPensionSchemesValidator validator = new ViewSelectedPensionSchemesValidator();
                return validator.Validate((ViewSelectedPensionSchemesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewSimpleAdHocReportEntity))
            {
                ViewSimpleAdHocReportValidator validator = new ViewSimpleAdHocReportValidator();
                return validator.Validate((ViewSimpleAdHocReportEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewSspBandsEntity))
            {
                ViewSspBandsValidator validator = new ViewSspBandsValidator();
                return validator.Validate((ViewSspBandsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewStatutoryFundingEntity))
            {
                ViewStatutoryFundingValidator validator = new ViewStatutoryFundingValidator();
                return validator.Validate((ViewStatutoryFundingEntity)(object)entity, validationContext);
            }
            // ViewStudentLoanPlanTypeEntity and ViewStudentLoanRatesEntity are separate from
            // StudentLoanPlanTypeEntity and StudentLoanRatesEntity near the end of the chain.
            if (typeof(T) == typeof(ViewStudentLoanPlanTypeEntity))
            {
                ViewStudentLoanPlanTypeValidator validator = new ViewStudentLoanPlanTypeValidator();
                return validator.Validate((ViewStudentLoanPlanTypeEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewStudentLoanRatesEntity))
            {
                ViewStudentLoanRatesValidator validator = new ViewStudentLoanRatesValidator();
                return validator.Validate((ViewStudentLoanRatesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewTaxBandsEntity))
            {
                ViewTaxBandsValidator validator = new ViewTaxBandsValidator();
                return validator.Validate((ViewTaxBandsEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewUpdateHistoryEntity))
            {
                ViewUpdateHistoryValidator validator = new ViewUpdateHistoryValidator();
                return validator.Validate((ViewUpdateHistoryEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewUpdatesEntity))
            {
                ViewUpdatesValidator validator = new ViewUpdatesValidator();
                return validator.Validate((ViewUpdatesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewUserAccessEntity))
            {
                ViewUserAccessValidator validator = new ViewUserAccessValidator();
                return validator.Validate((ViewUserAccessEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(ViewVarianceEntity))
            {
                ViewVarianceValidator validator = new ViewVarianceValidator();
                return validator.Validate((ViewVarianceEntity)(object)entity, validationContext);
            }
            // HealthCheckSettingsEntity and the four types after it come after the View run.
            // Position affects only how many comparisons run first, so a new type can be added at
            // any point in the chain.
            if (typeof(T) == typeof(HealthCheckSettingsEntity))
            {
                HealthCheckSettingsValidator validator = new HealthCheckSettingsValidator();
                return validator.Validate((HealthCheckSettingsEntity)(object)entity, validationContext);
            }
            // PaymentsCreditorTagEntity is tested apart from the other payments types and runs
            // only its own validator.
            if (typeof(T) == typeof(PaymentsCreditorTagEntity))
            {
                PaymentsCreditorTagValidator validator = new PaymentsCreditorTagValidator();
                return validator.Validate((PaymentsCreditorTagEntity)(object)entity, validationContext);
            }
            // PostgraduateLoanRatesEntity is distinct from ViewPostGraduateLoanRatesEntity above.
            if (typeof(T) == typeof(PostgraduateLoanRatesEntity))
            {
                PostgraduateLoanRatesValidator validator = new PostgraduateLoanRatesValidator();
                return validator.Validate((PostgraduateLoanRatesEntity)(object)entity, validationContext);
            }
            if (typeof(T) == typeof(StudentLoanPlanTypeEntity))
            {
                StudentLoanPlanTypeValidator validator = new StudentLoanPlanTypeValidator();
                return validator.Validate((StudentLoanPlanTypeEntity)(object)entity, validationContext);
            }
            // This is the last of the 246 type tests. A call with T as StudentLoanRatesEntity goes
            // through every earlier comparison before it matches.
            if (typeof(T) == typeof(StudentLoanRatesEntity))
            {
                StudentLoanRatesValidator validator = new StudentLoanRatesValidator();
                return validator.Validate((StudentLoanRatesEntity)(object)entity, validationContext);
            }

            // Reached only when T equals none of the listed types. The result is null, not an
            // empty sequence, so a caller that enumerates it without checking will throw. A new
            // entity type gets no validation until a branch like those above is added for it.
            return null;
            
        }

    }
}
