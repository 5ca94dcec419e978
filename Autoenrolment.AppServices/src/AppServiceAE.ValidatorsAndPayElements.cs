/*
 * Supplies the service-level pieces of the auto-enrolment app service: date-range validators for
 * employee DTOs, DTO templates and descriptors, creation of default settings on open, copying of
 * documentation files, pay element queries and updates, the correspondence list and phasing
 * legislation. Almost every method follows the same pattern. It creates a Result, runs its work
 * inside Transaction.Query or Transaction.Command with that result's Validation, fetches the
 * company projection from AEServicesDataProxy, and navigates from it. Command lambdas call
 * scope.Completed only when they want the work finalised. Query lambdas write into captured locals
 * or result.Data for the method to return.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autoenrolment.AppServices;
using IAppServicePayElementTypes = Autoenrolment.AppServices.Interfaces.AppServicePayElementTypes;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DataProvision.Interfaces;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DomainServices.Specifications;
using LinqSpecs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.DTOs;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using static SDK.AppServices.DTOHelpers;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DomainServices;
using IProjectedDomainEntity = SDK.DomainServices.Interfaces.IProjectedDomainEntity;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE : BaseAppServices, IAccessRightsOperations, IAppServiceAE, ICompanySetupOperations, ICorrespondenceOperations, IPhasingOperations, ICyclicalReEnrolmentOperations, IExportOperations, IHillValleyWorkflowOperations, IImportOperations, IJsonImportOperations, IPaymentOperations, IAssessmentOperations, IPensionSchemeOperations, IEmployeeOperations, IOptInOperations, IOptOutOperations, IPostponementOperations, IRollbackOperations, ISettingsOperations
    {
        #region Validators

        /// <summary>
        /// Returns null when dtoName is not "EmployeeDTO" or when data is not an EmployeeDTO.
        /// Otherwise it returns a collection holding either four date-range validators or none,
        /// depending on whether a validation description can be obtained.
        /// </summary>
        public ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data, IProjectedDomainEntity entity)
        {
            switch (dtoName)
            {
                case "EmployeeDTO":
                    var ed = data as EmployeeDTO;
                    if (ed == null) return null;

                    var validators = new Collection<IPropertyValidator>();

                    // The mapped identifier is cast with as, so an id that does not map to an
                    // EmployeeIdentifier yields null here rather than throwing.
                    var uid = IdentificationMapper.IdToEntity(ed.UID) as EmployeeIdentifier;

                    // This Result is local to the method and is only used to give the query a
                    // Validation target; nothing from it is returned.
                    var result = new Result();

                    EmployeeValidationDescription employeeValidationDescription = null;

                    // An already projected EmployeeAssessment supplies its description directly,
                    // so the query below is skipped.
                    if (entity != null && entity is EmployeeAssessment)
                        employeeValidationDescription = (entity as EmployeeAssessment).ValidationDescription;

                    if (employeeValidationDescription == null)
                    {
                        // Fallback lookup: the employee is found by uid in the company projection.
                        // If no employee matches, the description stays null and an empty
                        // collection is returned.
                        Transaction.Query(result.Validation, scope =>
                        {
                            var companyProjection = AEServicesDataProxy.GetCompany();

                            var employee = companyProjection.Navigation.Employee(uid);
                            if (employee != null)
                                employeeValidationDescription =
                                    employee.GetValidationDescription(companyProjection);
                        }
                        );
                    }
                    if (employeeValidationDescription != null)
                    {
                        // Each range takes its bounds from the description and uses an empty Error
                        // string. The validator names are the keys callers see, so they must stay
                        // unchanged.
                        validators.Add(new PropertyValidatorRange
                        {
                            Name = "OptInRequestReceivedDateRange",
                            MinValue = employeeValidationDescription.OptInPeriodStart,
                            MaxValue = employeeValidationDescription.OptInPeriodEnd,
                            Error = string.Empty
                        });
                        // The normal opt-out range starts at EarliestAllowedOptOutStartDate and
                        // ends at OptOutPeriodEnd. The extended range below instead starts at
                        // OptOutPeriodStart and runs to OptOutExtendedPeriodEnd.
                        validators.Add(new PropertyValidatorRange
                        {
                            Name = "OptOutRequestReceivedDateRange",
                            MinValue = employeeValidationDescription.EarliestAllowedOptOutStartDate,
                            MaxValue = employeeValidationDescription.OptOutPeriodEnd,
                            Error = string.Empty
                        });
                        validators.Add(new PropertyValidatorRange
                        {
                            Name = "OptOutRequestReceivedExtendedDateRange",
                            MinValue = employeeValidationDescription.OptOutPeriodStart,
                            MaxValue = employeeValidationDescription.OptOutExtendedPeriodEnd,
                            Error = string.Empty
                        });
                        validators.Add(new PropertyValidatorRange
                        {
                            Name = "CurrentPayPeriodDateRange",
                            MinValue = employeeValidationDescription.PayPeriodStart,
                            MaxValue = employeeValidationDescription.PayPeriodEnd,
                            Error = string.Empty
                        });
                    }

                    // May be an empty collection, which differs from the null returned for other
                    // DTO names.
                    return validators;
            }
            return null;
        }

        #endregion

        #region IService
        /// <summary>
        /// Passes a null entity, so an EmployeeDTO request always goes through the transactional
        /// lookup instead of reusing a projected assessment.
        /// </summary>
        public override ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data)
        {
            return GetValidators(dtoName, data, null);
        }

        /// <summary>
        /// Returns a new instance for exactly four DTO types and default(T) for anything else,
        /// which is null for reference types. The cast through object is needed because a concrete
        /// type cannot be converted straight to a generic T.
        /// </summary>
        public override T Template<T>()
        {
            var type = typeof(T);

            if (type == typeof(EmployeeDTO)) { return (T)(object)new EmployeeDTO(); }
            if (type == typeof(OptInDTO)) { return (T)(object)new OptInDTO(); }
            if (type == typeof(OptOutDTO)) { return (T)(object)new OptOutDTO(); }
            if (type == typeof(ProviderDTO)) { return (T)(object)new ProviderDTO(); }

            return default(T);
        }

        /// <summary>
        /// String-keyed counterpart of the generic template. It recognises the same four names and
        /// returns null otherwise, so the two lists must be kept in step.
        /// </summary>
        public override object Template(string dtoName)
        {
            switch (dtoName)
            {
                case "EmployeeDTO": return new EmployeeDTO();
                case "OptInDTO": return new OptInDTO();
                case "OptOutDTO": return new OptOutDTO();
                case "ProviderDTO": return new ProviderDTO();
            }
            return null;
        }
        #endregion

        public override ICollection<string> DtoNames()
        {
            return GetDtoTypes(typeof(IAppServiceAE));
        }

        public override ICollection<IDtoDescriptor> DtoDescriptors()
        {
            // Only the employee DTO gets a descriptor, built from EmployeeEntity under the name
            // "EmployeeDTO", even though templates exist for four DTO types.
            var descriptors = new Collection<IDtoDescriptor> {DTOHelpers.GetDtoDescriptor<EmployeeEntity>("EmployeeDTO")};
            return descriptors;
        }

        internal string ExportFolderPath()
        {
            return _dataProvisionFolderPath;
        }

        /// <summary>
        /// Ensures the company has an AutoEnrolmentSettings record. When settings are null or
        /// empty, a new one is added through the unit of work.
        /// </summary>
        protected override void OpenAppService()
        {
            var result = new Result();
            Transaction.Command(CommandOperation.Add, result.Validation, scope =>
            {
                var update = false;
                var settings = AEServicesDataProxy.GetCompany().Navigation.AutoEnrolmentSettings();

                if (settings == null || settings.Count == 0)
                {
                    State.UnitOfWork.Add(new AutoEnrolmentSettings(scope.State));
                    update = true;
                }
                // scope.Completed is called only when a record was added. When settings already
                // exist, the command scope ends without completion and nothing is finalised.
                if (update)
                    scope.Completed();
            }
            );
        }

        /// <summary>
        /// Does nothing for a null or empty path list. Otherwise it copies each non-empty path into
        /// the documents folder for the employee's reference.
        /// </summary>
        private void AddDocumentationFilePaths(IEnumerable<string> documentationFilePaths,
            EmployeeIdentifier employeeUid, ref CommandResults commandResults)
        {
            if (documentationFilePaths != null && documentationFilePaths.Any())
            {
                // Falls back to an empty customer id when there is no token or token company.
                var customerId = string.Empty;
                if (Token != null && Token.Company != null)
                    customerId = Token.Company.Name;
                //New Instance with Current CommandResults
                var documentsManager = new DocumentsManager(ref commandResults,
                    DocumentsPath(employeeUid.Reference), customerId);
                // Because DocumentsManager is built with the caller's CommandResults by ref,
                // outcomes of each copy are recorded in the same results the caller already holds.
                foreach (var documentationFilePath in documentationFilePaths)
                {
                    if (!string.IsNullOrEmpty(documentationFilePath))
                        documentsManager.Add(documentationFilePath, DocumentsManager.DocumentOperation.Copy);
                }
            }
        }

        #region PayElements

        /// <summary>
        /// Payment types are listed first, then deduction types, both mapped to PayElementDTO.
        /// </summary>
        public IResult<ICollection<PayElementDTO>> GetAllUserDefinedPayElements(bool isInstant,
            bool inclSalSacDedns = true)
        {
            var result = new Result<ICollection<PayElementDTO>>();

            Transaction.Query(result.Validation, scope =>
            {
                var companyprojection = AEServicesDataProxy.GetCompany();

                var paymentTypes = companyprojection.Navigation.PaymentTypes();

                // Instant requests exclude reference 1 as well as lower references. For example,
                // payment types with references 0, 1 and 2 give only 2 when isInstant is true, and
                // 1 and 2 when it is false.
                var filteredPaymentTypes = isInstant
                    ? paymentTypes.Where(p => p.Reference > 1)
                    : paymentTypes.Where(p => p.Reference >= 1);
                // Deductions always use the Reference >= 1 filter and are materialised with ToList
                // so the optional salary sacrifice filter can reassign the list.
                var deductionTypes =
                    companyprojection.Navigation.DeductionTypes().Where(p => p.Reference >= 1).ToList();
                // Passing inclSalSacDedns as false drops deduction types whose SalarySacrifice
                // flag is set; the default keeps them.
                if (!inclSalSacDedns)
                {
                    deductionTypes = deductionTypes.Where(d => !d.SalarySacrifice).ToList();
                }

                var payElementDtos = new List<PayElementDTO>();

                payElementDtos.AddRange(MapPaymentTypesToDto(filteredPaymentTypes.ToList()));
                payElementDtos.AddRange(MapDeductionTypesToDto(deductionTypes));
                result.Data = payElementDtos;
            }
            );
            return result;
        }


        /// <summary>
        /// Applies the same Reference &gt;= 1 filter as the non-instant case of
        /// GetAllUserDefinedPayElements.
        /// </summary>
        public IResult<ICollection<PayElementDTO>> GetPaymentTypes()
        {
            var result = new Result<ICollection<PayElementDTO>>();

            Transaction.Query(result.Validation, scope =>
            {
                var companyprojection = AEServicesDataProxy.GetCompany();
                var paymentTypes = companyprojection.Navigation.PaymentTypes().Where(p => p.Reference >= 1).ToList();
                result.Data = MapPaymentTypesToDto(paymentTypes);
            }
            );
            return result;
        }

        /// <summary>
        /// Unlike GetAllUserDefinedPayElements, this always includes salary sacrifice deductions.
        /// </summary>
        public IResult<ICollection<PayElementDTO>> GetDeductionTypes()
        {
            var result = new Result<ICollection<PayElementDTO>>();

            Transaction.Query(result.Validation, scope =>
            {
                var companyprojection = AEServicesDataProxy.GetCompany();
                var deductionTypes =
                    companyprojection.Navigation.DeductionTypes().Where(p => p.Reference >= 1).ToList();

                result.Data = MapDeductionTypesToDto(deductionTypes);
            }
            );
            return result;
        }

        public IResult<string> GetCompanyName()
        {
            var result = new Result<string>();
            // Reads the name from the current token rather than the repository, so it reflects the
            // token's company.
            Transaction.Query(result.Validation, scope => result.Data = Token.Company.Name);
            return result;
        }

        public IResult UpdatePayElementQualifyingEarningsFlag(CommandOperation command,
            ICollection<PayElementDTO> payElementDtos)
        {
            var result = new Result();

            Transaction.Command(command, result.Validation, scope =>
            {
                var companyprojection = AEServicesDataProxy.GetCompany();

                // Payment and net payment elements both update payment types. Deduction elements
                // update deduction types. DTOs of any other PayElementType are ignored.
                var paymentDtos =
                    payElementDtos.Where(p => p.PayElementType == IAppServicePayElementTypes.Payment || p.PayElementType == IAppServicePayElementTypes.NetPayment).ToList();
                var deductionDtos = payElementDtos.Where(p => p.PayElementType == IAppServicePayElementTypes.Deduction).ToList();
                // Each DTO is matched to the first payment type with the same Reference. DTOs with
                // no match are skipped silently.
                if (paymentDtos.Count() > 0)
                {
                    var paymentTypes = companyprojection.Navigation.PaymentTypes();
                    foreach (var paymentDto in paymentDtos)
                    {
                        var paymentType = paymentTypes.FirstOrDefault(p => p.Reference == paymentDto.Reference);
                        // The entity is updated only when its flag actually differs, so unchanged
                        // elements generate no unit-of-work updates.
                        if (paymentType != null && paymentType.QualifyingEarnings != paymentDto.QualifyingEarnings)
                        {
                            paymentType.QualifyingEarnings = paymentDto.QualifyingEarnings;
                            State.UnitOfWork.Update(paymentType);
                        }
                    }
                }
                if (deductionDtos.Count() > 0)
                {
                    // Deductions follow the same rule as payments: first match by Reference,
                    // updated only on a changed flag.
                    var deductionTypes = companyprojection.Navigation.DeductionTypes();
                    foreach (var deductionDto in deductionDtos)
                    {
                        var deductionType = deductionTypes.FirstOrDefault(p => p.Reference == deductionDto.Reference);
                        if (deductionType != null && deductionType.QualifyingEarnings != deductionDto.QualifyingEarnings)
                        {
                            deductionType.QualifyingEarnings = deductionDto.QualifyingEarnings;
                            State.UnitOfWork.Update(deductionType);
                        }
                    }
                }
                // Completion is signalled unconditionally, even when no element changed.
                scope.Completed();
            }
            );
            return result;
        }

        /// <summary>
        /// A null input yields an empty list, so callers can AddRange the result without a null
        /// check.
        /// </summary>
        private ICollection<PayElementDTO> MapPaymentTypesToDto(ICollection<PaymentType> paymentTypes)
        {
            var paymentTypeDtos = new List<PayElementDTO>();
            if (paymentTypes != null)
            {
                foreach (var pt in paymentTypes)
                {
                    var payElementDto = DTOMapper.Map<PaymentType, PayElementDTO>(pt);
                    paymentTypeDtos.Add(payElementDto);
                }
            }
            return paymentTypeDtos;
        }

        /// <summary>
        /// Same contract as MapPaymentTypesToDto: null input gives an empty list and order is
        /// preserved.
        /// </summary>
        private ICollection<PayElementDTO> MapDeductionTypesToDto(ICollection<DeductionType> deductionTypes)
        {
            var deductionTypeDtos = new List<PayElementDTO>();
            if (deductionTypes != null)
            {
                foreach (var dt in deductionTypes)
                {
                    var payElementDto = DTOMapper.Map<DeductionType, PayElementDTO>(dt);
                    deductionTypeDtos.Add(payElementDto);
                }
            }
            return deductionTypeDtos;
        }
        #endregion

        #region Correspondence
        /// <summary>
        /// Builds one correspondence row per employee notice, enriched from the matching employee.
        /// Rows are then mapped to DTOs after the query has finished.
        /// </summary>
        public IResult<ICollection<EmployeeCorrespondenceDTO>> GetCorrespondenceEmployees()
        {
            var result = new Result<ICollection<EmployeeCorrespondenceDTO>>();
            // Captured by the query lambda and read after it. It stays null when the company has
            // no employee collection, which leads to an empty result.
            ICollection<EmployeeCorrespondence> employeeCorrespondences = null;

            Transaction.Query(result.Validation, scope =>
            {
                // 1. Get all employees from repository.
                var companyprojection = AEServicesDataProxy.GetCompany();

                var employees = companyprojection.Navigation.Employees();
                var employeeNotices = companyprojection.Navigation.EmployeeNotices();
                var settings = companyprojection.Navigation.AutoEnrolmentSetting();

                if (employees != null)
                {
                    employeeCorrespondences = new List<EmployeeCorrespondence>();
                    // 2. for each employeeNotice get associate employee
                    foreach (var employeeCorrespondence in employeeNotices)
                    {
                        var spec =
                            (new EmployeeSpecification()).WithEmployeeReference(employeeCorrespondence.TypedUID.Reference);

                        // First requires an employee whose reference matches the notice. A notice
                        // with no matching employee makes this throw inside the query.
                        var employee = employees.AsQueryable().Where(spec.ToExpression()).Select(x => x).First();
                        // Enriches the notice object itself from its employee and the company's
                        // GroupEmployeesBy setting. That notice object is what gets collected.
                        employeeCorrespondence.GetAdditionalInfo(employee, settings.GroupEmployeesBy);

                        employeeCorrespondences.Add(employeeCorrespondence);
                    }
                }
            }
            );

            // Data is always set to a collection, so callers receive an empty collection rather
            // than null when nothing was found.
            result.Data = new Collection<EmployeeCorrespondenceDTO>();
            if (employeeCorrespondences != null)
            {
                foreach (var item in employeeCorrespondences)
                {
                    // A notice without a Format maps to CorrespondenceFormat.None instead of going
                    // through EnumMapper.
                    var employee = new EmployeeCorrespondenceDTO
                    {
                        UID = IdentificationMapper.IdToClient(item),
                        Reference = item.TypedUID.Reference,
                        EmployeeName = item.EmployeeName,
                        NINumber = item.NINumber,
                        Format = item.Format.HasValue ? EnumMapper.Map<SDK.DomainServices.Interfaces.CorrespondenceFormat, SDK.API.Interfaces.Enumerations.CorrespondenceFormat>(item.Format.Value) : SDK.API.Interfaces.Enumerations.CorrespondenceFormat.None,
                        DateDue = item.DateDue,
                        DateGiven = item.DateGiven,
                        SchemeStartDate = item.SchemeStartDate,
                        InformationType = EnumMapper.Map<SDK.DomainServices.Interfaces.AEInformationGiven, SDK.API.Interfaces.Enumerations.AEInformationGiven>(item.InformationType),
                        SentBy = item.SentByEmployeeName,
                        Group = item.GroupName
                    };

                    result.Data.Add(employee);
                }
            }
            return result;
        }
        #endregion

        #region Phasing

        /// <summary>
        /// EndOfTaxYear echoes the requested date. Each contribution minimum missing from the
        /// stored legislation falls back to the literal default shown, for example 3 for the
        /// employee minimum.
        /// </summary>
        public IResult<LegislationDTO> GetPhasingLegislation(DateTime taxYearEnd)
        {
            var result = new Result<LegislationDTO>();
            Transaction.Query(result.Validation, scope =>
            {
                var legislation = AEServicesDataProxy.GetLegislation(taxYearEnd);
                result.Data = new LegislationDTO
                {
                    EndOfTaxYear = taxYearEnd,
                    AeMinimumEeContribution = legislation.AeMinimumEeContribution.GetValueOrDefault(3),
                    AeMinimumErContribution = legislation.AeMinimumErContribution.GetValueOrDefault(2),
                    AeMinimumTotalContribution = legislation.AeMinimumTotalContribution.GetValueOrDefault(5)
                };
            }
            );
            return result;
        }

        #endregion


    }
}
