using System;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class CommonContext : ICommonContext
    {
        #region Fields

        /// <summary>
        /// All repositories are produced by this generator, so every repository property and
        /// GetRepository fail until Initialise has supplied one.
        /// </summary>
        private IRepositoryGenerator _generator;
        private IToken _token;
        private bool _initialised;

        #endregion

        #region ICommonContext Implementation

        /// <summary>
        /// Initialise the context
        /// </summary>
        public void Initialise(IRepositoryGenerator generator)
        {
            // Only the first call takes effect; a later generator is ignored, so the context
            // cannot be re-pointed at another data source.
            if (_initialised)
            {
                return;
            }
            _generator = generator;
            // Pushes any token set before initialisation onto the generator, so assigning Token
            // first and initialising later still reaches the repositories; without one, the
            // generator keeps the token it already holds (an app service sets it on its manager).
            if (Token != null)
                _generator.Token = Token;
            _initialised = true;
        }

        #endregion

        #region Implementation of IViewContext

        /// <summary>
        /// The user security token
        /// </summary>
        public IToken Token
        {
            get => _token;
            set
            {
                _token = value;
                // Before Initialise there is no generator to update; the token is kept here and
                // handed over when Initialise runs.
                if (_generator != null)
                {
                    _generator.Token = _token;
                }
            }
        }

        /// <summary>
        /// Get the Repository for the entity type given.
        /// </summary>
        /// <param name="entityType">The required entity type.</param>
        /// <returns>The Repository for the entity requested.</returns>
        public IBaseRepository GetRepository(Type entityType)
        {
            // Dispatch by runtime type, for callers that only hold a Type rather than a generic
            // argument.
            return _generator.GetRepository(entityType);
        }

        #endregion

        #region Repositories

        /// <summary>
        /// Get the Absences Repository.
        /// </summary>
        /// <returns>The Absences Repository.</returns>
        public IRepository<AbsenceEntity> Absences
        {
            // Each access asks the generator again; whether the same instance comes back depends
            // on the generator, so callers should not rely on identity.
            get
            {
                return _generator.GetRepository<AbsenceEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeAppraisals Repository.
        /// </summary>
        /// <returns>The EmployeeAppraisals Repository.</returns>
        public IRepository<EmployeeAppraisalEntity> EmployeeAppraisals
        {
            get
            {
                return _generator.GetRepository<EmployeeAppraisalEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeePensions Repository.
        /// </summary>
        /// <returns>The EmployeePensions Repository.</returns>
        public IRepository<EmployeePensionEntity> EmployeePensions
        {
            get
            {
                return _generator.GetRepository<EmployeePensionEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeePensionsYTDs Repository.
        /// </summary>
        /// <returns>The EmployeePensionsYTDs Repository.</returns>
        public IRepository<EmployeePensionYTDEntity> EmployeePensionsYTDs
        {
            get
            {
                return _generator.GetRepository<EmployeePensionYTDEntity>();
            }
        }

        /// <summary>
        /// Get the Employees Repository.
        /// </summary>
        /// <returns>The Employees Repository.</returns>
        public IRepository<EmployeeEntity> Employees
        {
            get
            {
                return _generator.GetRepository<EmployeeEntity>();
            }
        }

        /// <summary>
        /// Get the UpdateHistories Repository.
        /// </summary>
        /// <returns>The UpdateHistories Repository.</returns>
        public IRepository<UpdateHistoryEntity> UpdateHistories
        {
            get
            {
                return _generator.GetRepository<UpdateHistoryEntity>();
            }
        }

        /// <summary>
        /// Get the PensionHistories Repository.
        /// </summary>
        /// <returns>The PensionHistories Repository.</returns>
        public IRepository<PensionHistoryEntity> PensionHistories
        {
            get
            {
                return _generator.GetRepository<PensionHistoryEntity>();
            }
        }

        /// <summary>
        /// Get the Company Repository.
        /// </summary>
        /// <returns>The Company Repository.</returns>
        public IRepository<CompanyEntity> Company
        {
            get
            {
                return _generator.GetRepository<CompanyEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeCumulatives Repository.
        /// </summary>
        /// <returns>The EmployeeCumulatives Repository.</returns>
        public IRepository<EmployeeCumulativeEntity> EmployeeCumulatives
        {
            get
            {
                return _generator.GetRepository<EmployeeCumulativeEntity>();
            }
        }

        /// <summary>
        /// Get the Legislations Repository.
        /// </summary>
        /// <returns>The Legislations Repository.</returns>
        public IRepository<LegislationEntity> Legislations
        {
            get
            {
                return _generator.GetRepository<LegislationEntity>();
            }
        }

        /// <summary>
        /// Get the AttachmentBands Repository.
        /// </summary>
        /// <returns>The AttachmentBands Repository.</returns>
        public IRepository<AttachmentBandEntity> AttachmentBands
        {
            get
            {
                return _generator.GetRepository<AttachmentBandEntity>();
            }
        }

        /// <summary>
        /// Get the AttachmentTypes Repository.
        /// </summary>
        /// <returns>The AttachmentTypes Repository.</returns>
        public IRepository<AttachmentTypeEntity> AttachmentTypes
        {
            get
            {
                return _generator.GetRepository<AttachmentTypeEntity>();
            }
        }

        /// <summary>
        /// Get the PaymentTypes Repository.
        /// </summary>
        /// <returns>The PaymentTypes Repository.</returns>
        public IRepository<PaymentTypeEntity> PaymentTypes
        {
            get
            {
                return _generator.GetRepository<PaymentTypeEntity>();
            }
        }

        /// <summary>
        /// Get the TaxBands Repository.
        /// </summary>
        /// <returns>The TaxBands Repository.</returns>
        public IRepository<TaxBandEntity> TaxBands
        {
            get
            {
                return _generator.GetRepository<TaxBandEntity>();
            }
        }

        /// <summary>
        /// Get the MinimumWages Repository.
        /// </summary>
        /// <returns>The MinimumWages Repository.</returns>
        public IRepository<MinimumWageEntity> MinimumWages
        {
            get
            {
                return _generator.GetRepository<MinimumWageEntity>();
            }
        }

        /// <summary>
        /// Get the SSPBands Repository.
        /// </summary>
        /// <returns>The SSPBands Repository.</returns>
        public IRepository<SSPBandEntity> SSPBands
        {
            get
            {
                return _generator.GetRepository<SSPBandEntity>();
            }
        }

        /// <summary>
        /// Get the HMRCBankAccounts Repository.
        /// </summary>
        /// <returns>The HMRCBankAccounts Repository.</returns>
        public IRepository<HMRCBankAccountEntity> HMRCBankAccounts
        {
            get
            {
                return _generator.GetRepository<HMRCBankAccountEntity>();
            }
        }

        /// <summary>
        /// Get the NIBands Repository.
        /// </summary>
        /// <returns>The NIBands Repository.</returns>
        public IRepository<NIBandEntity> NIBands
        {
            get
            {
                return _generator.GetRepository<NIBandEntity>();
            }
        }

        /// <summary>
        /// Get the TaxParameters Repository.
        /// </summary>
        /// <returns>The TaxParameters Repository.</returns>
        public IRepository<TaxParameterEntity> TaxParameters
        {
            get
            {
                return _generator.GetRepository<TaxParameterEntity>();
            }
        }

        /// <summary>
        /// Get the ChildCareVoucherBands Repository.
        /// </summary>
        /// <returns>The ChildCareVoucherBands Repository.</returns>
        public IRepository<ChildCareVoucherBandEntity> ChildCareVoucherBands
        {
            get
            {
                return _generator.GetRepository<ChildCareVoucherBandEntity>();
            }
        }

        /// <summary>
        /// Get the AutoEnrolmentBands Repository.
        /// </summary>
        /// <returns>The AutoEnrolmentBands Repository.</returns>
        public IRepository<AutoEnrolmentBandEntity> AutoEnrolmentBands
        {
            get
            {
                return _generator.GetRepository<AutoEnrolmentBandEntity>();
            }
        }

        /// <summary>
        /// Get the PensionSchemes Repository.
        /// </summary>
        /// <returns>The PensionSchemes Repository.</returns>
        public IRepository<PensionSchemeEntity> PensionSchemes
        {
            get
            {
                return _generator.GetRepository<PensionSchemeEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeGroups Repository.
        /// </summary>
        /// <returns>The EmployeeGroups Repository.</returns>
        public IRepository<EmployeeGroupEntity> EmployeeGroups
        {
            get
            {
                return _generator.GetRepository<EmployeeGroupEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeGroupMemberships Repository.
        /// </summary>
        /// <returns>The EmployeeGroupMemberships Repository.</returns>
        public IRepository<EmployeeGroupMembershipEntity> EmployeeGroupMemberships
        {
            get
            {
                return _generator.GetRepository<EmployeeGroupMembershipEntity>();
            }
        }

        /// <summary>
        /// Get the EmployerNotices Repository.
        /// </summary>
        /// <returns>The EmployerNotices Repository.</returns>
        public IRepository<EmployerAENoticeReceivedEntity> EmployerNotices
        {
            get
            {
                return _generator.GetRepository<EmployerAENoticeReceivedEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeNoticeGiven Repository.
        /// </summary>
        /// <returns>The EmployeeNoticeGiven Repository.</returns>
        public IRepository<EmployeeAEInformationGivenEntity> EmployeeNoticeGiven
        {
            get
            {
                return _generator.GetRepository<EmployeeAEInformationGivenEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeePostponement Repository.
        /// </summary>
        /// <returns>The EmployeePostponement Repository.</returns>
        public IRepository<EmployeeAEPostponementEntity> EmployeePostponement
        {
            get
            {
                return _generator.GetRepository<EmployeeAEPostponementEntity>();
            }
        }

        /// <summary>
        /// Get the Departments Repository.
        /// </summary>
        /// <returns>The Departments Repository.</returns>
        public IRepository<DepartmentEntity> Departments
        {
            get
            {
                return _generator.GetRepository<DepartmentEntity>();
            }
        }

        /// <summary>
        /// Get the CostCentres Repository.
        /// </summary>
        /// <returns>The CostCentres Repository.</returns>
        public IRepository<CostCentreEntity> CostCentres
        {
            get
            {
                return _generator.GetRepository<CostCentreEntity>();
            }
        }

        /// <summary>
        /// Get the StatutoryFundings Repository.
        /// </summary>
        /// <returns>The StatutoryFundings Repository.</returns>
        public IRepository<StatutoryFundingEntity> StatutoryFundings
        {
            get
            {
                return _generator.GetRepository<StatutoryFundingEntity>();
            }
        }

        /// <summary>
        /// Get the DeductionTypes Repository.
        /// </summary>
        /// <returns>The DeductionTypes Repository.</returns>
        public IRepository<DeductionTypeEntity> DeductionTypes
        {
            get
            {
                return _generator.GetRepository<DeductionTypeEntity>();
            }
        }

        /// <summary>
        /// Get the NatInsCategories Repository.
        /// </summary>
        /// <returns>The NatInsCategories Repository.</returns>
        public IRepository<NatInsCategoryEntity> NatInsCategories
        {
            get
            {
                return _generator.GetRepository<NatInsCategoryEntity>();
            }
        }

        /// <summary>
        /// Get the NatInsRates Repository.
        /// </summary>
        /// <returns>The NatInsRates Repository.</returns>
        public IRepository<NatInsRateEntity> NatInsRates
        {
            get
            {
                return _generator.GetRepository<NatInsRateEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeAutoEnrolments Repository.
        /// </summary>
        /// <returns>The EmployeeAutoEnrolments Repository.</returns>
        public IRepository<EmployeeAutoEnrolmentEntity> EmployeeAutoEnrolments
        {
            get
            {
                return _generator.GetRepository<EmployeeAutoEnrolmentEntity>();
            }
        }

        /// <summary>
        /// Get the AutoEnrolmentSettings Repository.
        /// </summary>
        /// <returns>The AutoEnrolmentSettings Repository.</returns>
        public IRepository<AutoEnrolmentSettingEntity> AutoEnrolmentSettings
        {
            get
            {
                return _generator.GetRepository<AutoEnrolmentSettingEntity>();
            }
        }

        /// <summary>
        /// Get the AutoEnrolmentSettingOverride Repository.
        /// </summary>
        /// <returns>The AutoEnrolmentSettingOverride Repository.</returns>
        public IRepository<AutoEnrolmentSettingsOverrideEntity> AutoEnrolmentSettingOverride
        {
            get
            {
                return _generator.GetRepository<AutoEnrolmentSettingsOverrideEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeePayments Repository.
        /// </summary>
        /// <returns>The EmployeePayments Repository.</returns>
        public IRepository<EmployeePaymentEntity> EmployeePayments
        {
            get
            {
                return _generator.GetRepository<EmployeePaymentEntity>();
            }
        }

        /// <summary>
        /// Get the PaymentHistories Repository.
        /// </summary>
        /// <returns>The PaymentHistories Repository.</returns>
        public IRepository<PaymentHistoryEntity> PaymentHistories
        {
            get
            {
                return _generator.GetRepository<PaymentHistoryEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeePayValues Repository.
        /// </summary>
        /// <returns>The EmployeePayValues Repository.</returns>
        public IRepository<EmployeePayValuesEntity> EmployeePayValues
        {
            get
            {
                return _generator.GetRepository<EmployeePayValuesEntity>();
            }
        }

        /// <summary>
        /// Get the UserNames Repository.
        /// </summary>
        /// <returns>The UserNames Repository.</returns>
        public IRepository<UserNameEntity> UserNames
        {
            get
            {
                return _generator.GetRepository<UserNameEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeReportSelections Repository.
        /// </summary>
        /// <returns>The EmployeeReportSelections Repository.</returns>
        public IRepository<EmployeeReportSelectionEntity> EmployeeReportSelections
        {
            get
            {
                return _generator.GetRepository<EmployeeReportSelectionEntity>();
            }
        }

        /// <summary>
        /// Get the AdhocEntries Repository.
        /// </summary>
        /// <returns>The AdhocEntries Repository.</returns>
        public IRepository<AdhocReportEntity> AdhocEntries
        {
            get
            {
                return _generator.GetRepository<AdhocReportEntity>();
            }
        }

        /// <summary>
        /// Get the UserName Repository.
        /// </summary>
        /// <returns>The UserName Repository.</returns>
        public IRepository<UserNameEntity> UserName
        {
            // Same entity type as UserNames; both properties reach one repository type through the
            // generator.
            get
            {
                return _generator.GetRepository<UserNameEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeePension Repository.
        /// </summary>
        /// <returns>The EmployeePension Repository.</returns>
        public IRepository<EmployeePensionEntity> EmployeePension
        {
            // Same entity type as EmployeePensions; the two names are interchangeable.
            get
            {
                return _generator.GetRepository<EmployeePensionEntity>();
            }
        }

        /// <summary>
        /// Get the GARRADEXSettings Repository.
        /// </summary>
        /// <returns>The GARRADEXSettings Repository.</returns>
        public IRepository<GARRADEXPensionsCompanySettingEntity> GARRADEXSettings
        {
            get
            {
                return _generator.GetRepository<GARRADEXPensionsCompanySettingEntity>();
            }
        }

        /// <summary>
        /// Get the GARRADEXPensionTiers Repository.
        /// </summary>
        /// <returns>The GARRADEXPensionTiers Repository.</returns>
        public IRepository<GARRADEXPensionsTierEntity> GARRADEXPensionTiers
        {
            get
            {
                return _generator.GetRepository<GARRADEXPensionsTierEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeGARRADEXPensionInfo Repository.
        /// </summary>
        /// <returns>The EmployeeGARRADEXPensionInfo Repository.</returns>
        public IRepository<EmployeeGARRADEXPensionInfoEntity> EmployeeGARRADEXPensionInfo
        {
            get
            {
                return _generator.GetRepository<EmployeeGARRADEXPensionInfoEntity>();
            }
        }

        /// <summary>
        /// Get the Activities Repository.
        /// </summary>
        /// <returns>The Activities Repository.</returns>
        public IRepository<ActivityEntity> Activities
        {
            get
            {
                return _generator.GetRepository<ActivityEntity>();
            }
        }

        /// <summary>
        /// Get the AccessRights Repository.
        /// </summary>
        /// <returns>The AccessRights Repository.</returns>
        public IRepository<AccessRightEntity> AccessRights
        {
            get
            {
                return _generator.GetRepository<AccessRightEntity>();
            }
        }

        /// <summary>
        /// Get the PaymentsBankAccounts Repository.
        /// </summary>
        /// <returns>The PaymentsBankAccounts Repository.</returns>
        public IRepository<PaymentsBankAccountEntity> PaymentsBankAccounts
        {
            get
            {
                return _generator.GetRepository<PaymentsBankAccountEntity>();
            }
        }

        /// <summary>
        /// Get the PaymentsBatchReferences Repository.
        /// </summary>
        /// <returns>The PaymentsBatchReferences Repository.</returns>
        public IRepository<PaymentsBatchReferenceEntity> PaymentsBatchReferences
        {
            get
            {
                return _generator.GetRepository<PaymentsBatchReferenceEntity>();
            }
        }

        /// <summary>
        /// Get the PaymentsCreditors Repository.
        /// </summary>
        /// <returns>The PaymentsCreditors Repository.</returns>
        public IRepository<PaymentsCreditorEntity> PaymentsCreditors
        {
            get
            {
                return _generator.GetRepository<PaymentsCreditorEntity>();
            }
        }

        /// <summary>
        /// Get the PaymentsSettings Repository.
        /// </summary>
        /// <returns>The PaymentsSettings Repository.</returns>
        public IRepository<PaymentsSettingEntity> PaymentsSettings
        {
            get
            {
                return _generator.GetRepository<PaymentsSettingEntity>();
            }
        }

        /// <summary>
        /// Get the PaymentsTags Repository.
        /// </summary>
        /// <returns>The PaymentsTags Repository.</returns>
        public IRepository<PaymentsTagEntity> PaymentsTags
        {
            get
            {
                return _generator.GetRepository<PaymentsTagEntity>();
            }
        }

        /// <summary>
        /// Get the PaymentsTransactions Repository.
        /// </summary>
        /// <returns>The PaymentsTransactions Repository.</returns>
        public IRepository<PaymentsTransactionEntity> PaymentsTransactions
        {
            get
            {
                return _generator.GetRepository<PaymentsTransactionEntity>();
            }
        }

        /// <summary>
        /// Get the PaymentsTransactionTags Repository.
        /// </summary>
        /// <returns>The PaymentsTransactionTags Repository.</returns>
        public IRepository<PaymentsTransactionTagEntity> PaymentsTransactionTags
        {
            get
            {
                return _generator.GetRepository<PaymentsTransactionTagEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeBankAccounts Repository.
        /// </summary>
        /// <returns>The EmployeeBankAccounts Repository.</returns>
        public IRepository<EmployeeBankAccountEntity> EmployeeBankAccounts
        {
            get
            {
                return _generator.GetRepository<EmployeeBankAccountEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeDocumentHosting Repository.
        /// </summary>
        /// <returns>The EmployeeDocumentHosting Repository.</returns>
        public IRepository<EmployeeDocumentHostingEntity> EmployeeDocumentHosting
        {
            get
            {
                return _generator.GetRepository<EmployeeDocumentHostingEntity>();
            }
        }

        /// <summary>
        /// Get the PostStagingDateDetails Repository.
        /// </summary>
        /// <returns>The PostStagingDateDetails Repository.</returns>
        public IRepository<PostStagingDateDetailsEntity> PostStagingDateDetails
        {
            get
            {
                return _generator.GetRepository<PostStagingDateDetailsEntity>();
            }
        }

        /// <summary>
        /// Get the PDXPensionSchemes Repository.
        /// </summary>
        /// <returns>The PDXPensionSchemes Repository.</returns>
        public IRepository<PDXPensionSchemeEntity> PDXPensionSchemes
        {
            get
            {
                return _generator.GetRepository<PDXPensionSchemeEntity>();
            }
        }

        /// <summary>
        /// Get the CyclicalReenrolmentDetailsHistory Repository.
        /// </summary>
        /// <returns>The CyclicalReenrolmentDetailsHistory Repository.</returns>
        public IRepository<CyclicalReenrolmentDetailsHistoryEntity> CyclicalReenrolmentDetailsHistory
        {
            get
            {
                return _generator.GetRepository<CyclicalReenrolmentDetailsHistoryEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeTimesheetLookups Repository.
        /// </summary>
        /// <returns>The EmployeeTimesheetLookups Repository.</returns>
        public IRepository<EmployeeTimesheetLookupEntity> EmployeeTimesheetLookups
        {
            get
            {
                return _generator.GetRepository<EmployeeTimesheetLookupEntity>();
            }
        }

        /// <summary>
        /// Get the ViewOnlinepayslips Repository.
        /// </summary>
        /// <returns>The ViewOnlinepayslips Repository.</returns>
        public IRepository<ViewOnlinepayslipsEntity> ViewOnlinepayslips
        {
            get
            {
                return _generator.GetRepository<ViewOnlinepayslipsEntity>();
            }
        }

        /// <summary>
        /// Get the ViewOnlineHistoricalPayslips Repository.
        /// </summary>
        /// <returns>The ViewOnlineHistoricalPayslips Repository.</returns>
        public IRepository<ViewOnlinepayslipsHistoricalEntity> ViewOnlineHistoricalPayslips
        {
            get
            {
                return _generator.GetRepository<ViewOnlinepayslipsHistoricalEntity>();
            }
        }

        /// <summary>
        /// Get the ViewOnlineHistoricalPayslipsPensionData Repository.
        /// </summary>
        /// <returns>The ViewOnlineHistoricalPayslipsPensionData Repository.</returns>
        public IRepository<ViewOnlinepayslipsHistoricalPensionDataEntity> ViewOnlineHistoricalPayslipsPensionData
        {
            get
            {
                return _generator.GetRepository<ViewOnlinepayslipsHistoricalPensionDataEntity>();
            }
        }

        /// <summary>
        /// Get the P60Information Repository.
        /// </summary>
        /// <returns>The P60Information Repository.</returns>
        public IRepository<P60DataEntity> P60Information
        {
            get
            {
                return _generator.GetRepository<P60DataEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeHistory Repository.
        /// </summary>
        /// <returns>The EmployeeHistory Repository.</returns>
        public IRepository<EmployeeHistoryEntity> EmployeeHistory
        {
            get
            {
                return _generator.GetRepository<EmployeeHistoryEntity>();
            }
        }

        /// <summary>
        /// Get the SubmissionSettings Repository.
        /// </summary>
        /// <returns>The SubmissionSettings Repository.</returns>
        public IRepository<SubmissionSettingEntity> SubmissionSettings
        {
            get
            {
                return _generator.GetRepository<SubmissionSettingEntity>();
            }
        }

        /// <summary>
        /// Get the VarianceReport Repository.
        /// </summary>
        /// <returns>The VarianceReport Repository.</returns>
        public IRepository<VarianceReportEntity> VarianceReport
        {
            get
            {
                return _generator.GetRepository<VarianceReportEntity>();
            }
        }

        /// <summary>
        /// Get the AttachmentHistory Repository.
        /// </summary>
        /// <returns>The AttachmentHistory Repository.</returns>
        public IRepository<AttachmentHistoryEntity> AttachmentHistory
        {
            get
            {
                return _generator.GetRepository<AttachmentHistoryEntity>();
            }
        }

        /// <summary>
        /// Get the PVEExceptions Repository.
        /// </summary>
        /// <returns>The PVEExceptions Repository.</returns>
        public IRepository<PVEExceptionEntity> PVEExceptions
        {
            get
            {
                return _generator.GetRepository<PVEExceptionEntity>();
            }
        }

        /// <summary>
        /// Get the PayrollTasks Repository.
        /// </summary>
        /// <returns>The PayrollTasks Repository.</returns>
        public IRepository<PayrollTaskEntity> PayrollTasks
        {
            get
            {
                return _generator.GetRepository<PayrollTaskEntity>();
            }
        }

        /// <summary>
        /// Get the P38AEmployees Repository.
        /// </summary>
        /// <returns>The P38AEmployees Repository.</returns>
        public IRepository<P38AEmployeeEntity> P38AEmployees
        {
            get
            {
                return _generator.GetRepository<P38AEmployeeEntity>();
            }
        }

        /// <summary>
        /// Get the CompanyBankAccounts Repository.
        /// </summary>
        /// <returns>The CompanyBankAccounts Repository.</returns>
        public IRepository<CompanyBankAccountEntity> CompanyBankAccounts
        {
            get
            {
                return _generator.GetRepository<CompanyBankAccountEntity>();
            }
        }

        /// <summary>
        /// Get the P32Payments Repository.
        /// </summary>
        /// <returns>The P32Payments Repository.</returns>
        public IRepository<P32PaymentEntity> P32Payments
        {
            get
            {
                return _generator.GetRepository<P32PaymentEntity>();
            }
        }

        /// <summary>
        /// Get the NationalHolidays Repository.
        /// </summary>
        /// <returns>The NationalHolidays Repository.</returns>
        public IRepository<NationalHolidayEntity> NationalHolidays
        {
            get
            {
                return _generator.GetRepository<NationalHolidayEntity>();
            }
        }

        /// <summary>
        /// Get the NominalLink Repository.
        /// </summary>
        /// <returns>The NominalLink Repository.</returns>
        public IRepository<NominalLinkEntity> NominalLink
        {
            get
            {
                return _generator.GetRepository<NominalLinkEntity>();
            }
        }

        /// <summary>
        /// Get the LoanType Repository.
        /// </summary>
        /// <returns>The LoanType Repository.</returns>
        public IRepository<LoanTypeEntity> LoanType
        {
            get
            {
                return _generator.GetRepository<LoanTypeEntity>();
            }
        }

        /// <summary>
        /// Get the LoanHistory Repository.
        /// </summary>
        /// <returns>The LoanHistory Repository.</returns>
        public IRepository<LoanHistoryEntity> LoanHistory
        {
            get
            {
                return _generator.GetRepository<LoanHistoryEntity>();
            }
        }

        /// <summary>
        /// Get the MailItems Repository.
        /// </summary>
        /// <returns>The MailItems Repository.</returns>
        public IRepository<MailItemEntity> MailItems
        {
            get
            {
                return _generator.GetRepository<MailItemEntity>();
            }
        }

        /// <summary>
        /// Get the ContactAddresses Repository.
        /// </summary>
        /// <returns>The ContactAddresses Repository.</returns>
        public IRepository<ContactAddressEntity> ContactAddresses
        {
            get
            {
                return _generator.GetRepository<ContactAddressEntity>();
            }
        }

        /// <summary>
        /// Get the CriteriaQueries Repository.
        /// </summary>
        /// <returns>The CriteriaQueries Repository.</returns>
        public IRepository<CriteriaQueryEntity> CriteriaQueries
        {
            get
            {
                return _generator.GetRepository<CriteriaQueryEntity>();
            }
        }

        /// <summary>
        /// Get the HolidaySchemes Repository.
        /// </summary>
        /// <returns>The HolidaySchemes Repository.</returns>
        public IRepository<HolidaySchemeEntity> HolidaySchemes
        {
            get
            {
                return _generator.GetRepository<HolidaySchemeEntity>();
            }
        }

        /// <summary>
        /// Get the Forecast Repository.
        /// </summary>
        /// <returns>The Forecast Repository.</returns>
        public IRepository<ForecastEntity> Forecast
        {
            get
            {
                return _generator.GetRepository<ForecastEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeStatutory Repository.
        /// </summary>
        /// <returns>The EmployeeStatutory Repository.</returns>
        public IRepository<EmployeeStatutoryEntity> EmployeeStatutory
        {
            get
            {
                return _generator.GetRepository<EmployeeStatutoryEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeePersonalCars Repository.
        /// </summary>
        /// <returns>The EmployeePersonalCars Repository.</returns>
        public IRepository<EmployeePersonalCarEntity> EmployeePersonalCars
        {
            get
            {
                return _generator.GetRepository<EmployeePersonalCarEntity>();
            }
        }

        /// <summary>
        /// Get the PensionType Repository.
        /// </summary>
        /// <returns>The PensionType Repository.</returns>
        public IRepository<PensionTypeEntity> PensionType
        {
            get
            {
                return _generator.GetRepository<PensionTypeEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeJobHistory Repository.
        /// </summary>
        /// <returns>The EmployeeJobHistory Repository.</returns>
        public IRepository<EmployeeJobHistoryEntity> EmployeeJobHistory
        {
            get
            {
                return _generator.GetRepository<EmployeeJobHistoryEntity>();
            }
        }

        /// <summary>
        /// Get the CustomReport Repository.
        /// </summary>
        /// <returns>The CustomReport Repository.</returns>
        public IRepository<CustomReportEntity> CustomReport
        {
            get
            {
                return _generator.GetRepository<CustomReportEntity>();
            }
        }

        /// <summary>
        /// Get the DeductionHistory Repository.
        /// </summary>
        /// <returns>The DeductionHistory Repository.</returns>
        public IRepository<DeductionHistoryEntity> DeductionHistory
        {
            get
            {
                return _generator.GetRepository<DeductionHistoryEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeAttachment Repository.
        /// </summary>
        /// <returns>The EmployeeAttachment Repository.</returns>
        public IRepository<EmployeeAttachmentEntity> EmployeeAttachment
        {
            get
            {
                return _generator.GetRepository<EmployeeAttachmentEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeDisciplinary Repository.
        /// </summary>
        /// <returns>The EmployeeDisciplinary Repository.</returns>
        public IRepository<EmployeeDisciplinaryEntity> EmployeeDisciplinary
        {
            get
            {
                return _generator.GetRepository<EmployeeDisciplinaryEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeCarDetails Repository.
        /// </summary>
        /// <returns>The EmployeeCarDetails Repository.</returns>
        public IRepository<EmployeeCarDetailsEntity> EmployeeCarDetails
        {
            get
            {
                return _generator.GetRepository<EmployeeCarDetailsEntity>();
            }
        }

        /// <summary>
        /// Get the EmployeeCarMileage Repository.
        /// </summary>
        /// <returns>The EmployeeCarMileage Repository.</returns>
        public IRepository<EmployeeCarMileageEntity> EmployeeCarMileage
        {
            get
            {
                return _generator.GetRepository<EmployeeCarMileageEntity>();
            }
        }

        #endregion

    }
}
