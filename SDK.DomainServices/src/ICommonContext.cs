/*
 * Declares the data-access surface of a common context: one Initialise method that receives an
 * IRepositoryGenerator, plus a long set of get-only properties, each typed as IRepository<T> over
 * one entity type. Because it extends IContext and IViewContext, any class implementing it must
 * also supply the members of both, including the three view repositories declared in IViewContext.
 * Callers reach entity data only through these properties, and nothing here lets them assign a
 * different repository. Property names do not follow one rule from the entity names, so search by
 * the entity type when looking for a repository.
 */
namespace SDK.DomainServices
{
    using System.CodeDom ;
    using System.Security.Policy;
    
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;


    /// <summary>
    /// Both base interfaces are listed by full name, so a value typed as ICommonContext can be
    /// passed wherever an IContext or an IViewContext is expected.
    /// </summary>
    public interface ICommonContext : SDK.DomainServices.Interfaces.IContext, SDK.DomainServices.IViewContext
    {
		/// <summary>
		/// Takes the generator as its only argument and returns nothing; the interface does not
		/// state whether the repository properties may be read before this call, so check the
		/// implementing class before relying on either order.
		/// </summary>
		void Initialise(SDK.DomainServices.Interfaces.IRepositoryGenerator generator);
		#region Generated Repositories
		 /// <summary>
		 /// Each property has only a getter, so whether a call returns a cached repository or a new
		 /// one is decided by the implementation.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<PensionSchemeEntity> PensionSchemes { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeePensionEntity> EmployeePensions { get; }
			
   
		 /// <summary>
		 /// The property name is plural while the entity type is EmployeePensionYTDEntity; look it
		 /// up under EmployeePensionsYTDs.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<EmployeePensionYTDEntity> EmployeePensionsYTDs { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeAppraisalEntity> EmployeeAppraisals { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeEntity> Employees { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<UpdateHistoryEntity> UpdateHistories { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PensionHistoryEntity> PensionHistories { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<LegislationEntity> Legislations { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<AttachmentBandEntity> AttachmentBands { get; }
			
   
		 /// <summary>
		 /// Named in the singular, yet like the rest it exposes a whole repository of CompanyEntity
		 /// rather than one company.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<CompanyEntity> Company { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<AttachmentTypeEntity> AttachmentTypes { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PaymentTypeEntity> PaymentTypes { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<TaxBandEntity> TaxBands { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<MinimumWageEntity> MinimumWages { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<SSPBandEntity> SSPBands { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<HMRCBankAccountEntity> HMRCBankAccounts { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<NIBandEntity> NIBands { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<TaxParameterEntity> TaxParameters { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<ChildCareVoucherBandEntity> ChildCareVoucherBands { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<AutoEnrolmentBandEntity> AutoEnrolmentBands { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeePayValuesEntity> EmployeePayValues { get; }
			
   
		 /// <summary>
		 /// Typed over EmployeeAEPostponementEntity although the property is called
		 /// EmployeePostponement.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<EmployeeAEPostponementEntity> EmployeePostponement { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeGroupEntity> EmployeeGroups { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeGroupMembershipEntity> EmployeeGroupMemberships { get; }
			
   
		 /// <summary>
		 /// Typed over EmployerAENoticeReceivedEntity; the employee-side member just below is
		 /// EmployeeNoticeGiven over EmployeeAEInformationGivenEntity.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<EmployerAENoticeReceivedEntity> EmployerNotices { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeAEInformationGivenEntity> EmployeeNoticeGiven { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<DepartmentEntity> Departments { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<CostCentreEntity> CostCentres { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<StatutoryFundingEntity> StatutoryFundings { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<DeductionTypeEntity> DeductionTypes { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<NatInsCategoryEntity> NatInsCategories { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeCumulativeEntity> EmployeeCumulatives { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeAutoEnrolmentEntity> EmployeeAutoEnrolments { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<NatInsRateEntity> NatInsRates { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<AutoEnrolmentSettingEntity> AutoEnrolmentSettings { get; }
			
   
		 /// <summary>
		 /// The property name says Setting while the entity type says Settings; keep both spellings
		 /// as they stand when referring to it.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<AutoEnrolmentSettingsOverrideEntity> AutoEnrolmentSettingOverride { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeePaymentEntity> EmployeePayments { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PaymentHistoryEntity> PaymentHistories { get; }
			
   
		 /// <summary>
		 /// UserName further down is typed over the same UserNameEntity, so an implementation has
		 /// to provide both members.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<UserNameEntity> UserNames { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<GARRADEXPensionsCompanySettingEntity> GARRADEXSettings { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<GARRADEXPensionsTierEntity> GARRADEXPensionTiers { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeGARRADEXPensionInfoEntity> EmployeeGARRADEXPensionInfo { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeReportSelectionEntity> EmployeeReportSelections { get; }
			
   
		 /// <summary>
		 /// Named AdhocEntries but typed over AdhocReportEntity.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<AdhocReportEntity> AdhocEntries { get; }
			
   
		 /// <summary>
		 /// This is the second property over UserNameEntity besides UserNames; this interface does
		 /// not say whether the two return the same repository.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<UserNameEntity> UserName { get; }
			
   
		 /// <summary>
		 /// Shares EmployeePensionEntity with EmployeePensions above; both must be implemented, and
		 /// nothing here ties them to one instance.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<EmployeePensionEntity> EmployeePension { get; }
			
   		 
		 SDK.DomainServices.Interfaces.IRepository<ActivityEntity> Activities { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<AccessRightEntity> AccessRights { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PaymentsBankAccountEntity> PaymentsBankAccounts { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PaymentsBatchReferenceEntity> PaymentsBatchReferences { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PaymentsCreditorEntity> PaymentsCreditors { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PaymentsSettingEntity> PaymentsSettings { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PaymentsTagEntity> PaymentsTags { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PaymentsTransactionEntity> PaymentsTransactions { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PaymentsTransactionTagEntity> PaymentsTransactionTags { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeBankAccountEntity> EmployeeBankAccounts { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeDocumentHostingEntity> EmployeeDocumentHosting { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PostStagingDateDetailsEntity> PostStagingDateDetails { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PDXPensionSchemeEntity> PDXPensionSchemes { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<CyclicalReenrolmentDetailsHistoryEntity> CyclicalReenrolmentDetailsHistory { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeTimesheetLookupEntity> EmployeeTimesheetLookups { get; }
			
   
		 /// <summary>
		 /// Exposes P60DataEntity under the name P60Information.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<P60DataEntity> P60Information { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeHistoryEntity> EmployeeHistory { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<AbsenceEntity> Absences { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<SubmissionSettingEntity> SubmissionSettings { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<VarianceReportEntity> VarianceReport { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<AttachmentHistoryEntity> AttachmentHistory { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PVEExceptionEntity> PVEExceptions { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<PayrollTaskEntity> PayrollTasks { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<P38AEmployeeEntity> P38AEmployees { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<P32PaymentEntity> P32Payments { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<CompanyBankAccountEntity> CompanyBankAccounts { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<NationalHolidayEntity> NationalHolidays { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<NominalLinkEntity> NominalLink { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<LoanTypeEntity> LoanType { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<LoanHistoryEntity> LoanHistory { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<MailItemEntity> MailItems { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<ContactAddressEntity> ContactAddresses { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<HolidaySchemeEntity> HolidaySchemes { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<ForecastEntity> Forecast { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeStatutoryEntity> EmployeeStatutory { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeePersonalCarEntity> EmployeePersonalCars { get; }
			
   
		 /// <summary>
		 /// Named in the singular like Company, but returns a repository of PensionTypeEntity.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<PensionTypeEntity> PensionType { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeJobHistoryEntity> EmployeeJobHistory { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<CustomReportEntity> CustomReport { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<DeductionHistoryEntity> DeductionHistory { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeAttachmentEntity> EmployeeAttachment { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<CriteriaQueryEntity> CriteriaQueries { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeDisciplinaryEntity> EmployeeDisciplinary { get; }
			
   
		 SDK.DomainServices.Interfaces.IRepository<EmployeeCarDetailsEntity> EmployeeCarDetails { get; }
			
   
		 /// <summary>
		 /// This is the last member of the region; a repository property added here must also be
		 /// implemented by every class that implements ICommonContext, or that class will not
		 /// compile.
		 /// </summary>
		 SDK.DomainServices.Interfaces.IRepository<EmployeeCarMileageEntity> EmployeeCarMileage { get; }			
		#endregion
    }
}
