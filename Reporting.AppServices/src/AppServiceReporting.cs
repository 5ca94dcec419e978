using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using SDK.API;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;
using LinqSpecs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.DTOs;
using Reporting.AppServices.DataProxies;
using Reporting.AppServices.Interfaces;
using Reporting.AppServices.Logging;
using Reporting.DomainServices;
using Reporting.DomainServices.DataProxies;
using Reporting.DomainServices.Projections;
using Reporting.DomainServices.Specifications;
using ApiEnumerations = SDK.API.Interfaces.Enumerations;
using EnumHelpers = SDK.API.Interfaces.Enumerations.EnumHelpers;
using AECorrespondenceSentBy = SDK.API.Interfaces.Enumerations.AECorrespondenceSentBy;
using ValidationResultType = SDK.API.Interfaces.ValidationResultType;

namespace Reporting.AppServices
{
    /// <summary>
    /// Application service for reporting
    /// </summary>
    public class AppServiceReporting : BaseAppServices, IAppServiceReporting, IReportingOperations, ICorrespondenceOperations
    {
        #region Attributes
        private const int PROVIDER_CORRESPONDENCE_ID = 0;
        private PerformanceLogging _logging;
        #endregion

        #region Proxies
        protected IReportingServicesDataProxy ReportingServicesDataProxy { get; set; }
        #endregion

        #region Constructor
        public AppServiceReporting(
            IMappingContainerAssembly mapperAssembly,
            IToken token,
            IRepositoryManager manager,
            IExternalServiceProvider serviceProvider,
            IAuthorisation authorisationProvider,
            IPessimisticLockInternal lockProvider,
            IProfiler profiler,
            IAppServiceProxy proxy
        )
            : base(
                mapperAssembly, token, manager, serviceProvider, authorisationProvider,
                lockProvider, profiler, proxy
            )
        {
            // Proxies
            var context = manager.Context as ICommonContext;

            ReportingServicesDataProxy = new ReportingServicesDataProxy(context);

            // ... and assign the navigation factory to the manager
            manager.NavigationFactory = new ReportingNavigationFactory(context);
            
            // register the domain services this app service interfaces
            RegisterDomainService(new ReportingService());
        }
        #endregion

        #region IAppServiceReporting Members
        /// <summary>
        /// Reporting operations.
        /// </summary>
        public IReportingOperations ReportingOperations
        {
            get { return this; }
        }

        /// <summary>
        /// Correspondence operations.
        /// </summary>
        public ICorrespondenceOperations CorrespondenceOperations
        {
            get { return this; }
        }

        /// <summary>
        /// returns a validator that is based up the specified type parameter. All validators cached internally.
        /// </summary>
        /// <typeparam name="t">The type of dto that must be validated</typeparam>
        /// <returns></returns>
        public override ICollection<IPropertyValidator> GetValidators<T>()
        {
            return GetValidators(typeof(T).Name);
        }

        /// <summary>
        /// returns a validator that is based up the specified type parameter and has any complex rules configured.
        /// No caching supported.
        /// </summary>
        /// <typeparam name="t">The type of dto that must be validated</typeparam>
        /// <returns></returns>
        public override ICollection<IPropertyValidator> GetValidators<T>(T data)
        {
            return null;
        }

        /// <summary>
        /// returns a validator that is based up the specified dto name. All validators cached internally.
        /// </summary>
        /// <typeparam name="t">The type of dto that must be validated</typeparam>
        /// <returns></returns>
        public override ICollection<IPropertyValidator> GetValidators(string dtoName)
        {
            switch (dtoName)
            {
                case "EmployeeSelectionDTO":
                    return null;
                case "AdditionalReportData":
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// returns a validator that is based up the specified dto name and has any complex rules configured. 
        /// No caching supported.
        /// </summary>
        /// <typeparam name="t">The type of dto that must be validated</typeparam>
        /// <returns></returns>
        public override ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data)
        {
            return null;
        }

        /// <summary>
        /// Returns a template DTO for the given type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public override T Template<T>()
        {
            Type type = typeof(T);

            if (type == typeof(EmployeeSelectionDTO))
                return (T)(object)new EmployeeSelectionDTO();

            if (type == typeof(AdditionalReportDataDTO))
                return (T)(object)new AdditionalReportDataDTO();

            return default(T);
        }

        /// <summary>
        /// Returns a template DTO for the named type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public override object Template(string dtoName)
        {
            if (dtoName == "EmployeeSelectionDTO")
                return new EmployeeSelectionDTO();

            if (dtoName == "AdditionalReportDataDTO")
                return new AdditionalReportDataDTO();

            return null;
        }

        /// <summary>
        /// All the DTOs handled by this application service
        /// </summary>
        /// <returns></returns>
        public override ICollection<string> DtoNames()
        {
            return GetDtoTypes(typeof(IAppServiceReporting));
        }

        /// <summary>
        /// The relevant properties of all the data transfer objects handled by this application service
        /// </summary>
        /// <returns></returns>
        public override ICollection<IDtoDescriptor> DtoDescriptors()
        {
            Collection<IDtoDescriptor> descriptors = new Collection<IDtoDescriptor>();

            descriptors.Add(
                DTOHelpers.GetDtoDescriptor<EmployeeSelection>("EmployeeSelectionDTO")
                );

            descriptors.Add(
                DTOHelpers.GetDtoDescriptor<AdhocReport>("AdditionalReportDataDTO")
                );
            return descriptors;
        }

        /// <summary>
        /// Use to disposed of any application service resources
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Marks the specified correspondence as sent.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="printDuplicateCopy">if set to <c>true</c> will printout a copy of the notices.</param>
        /// <param name="notices">The notices.</param>
        /// <returns>Result of operation</returns>
        public IResult MarkAsSent(CommandOperation operation, bool printDuplicateCopy, params EmployeeCorrespondenceDTO[] notices)
        {
            return SendCorrepondenceInternal(operation, false, printDuplicateCopy, true, notices);
        }

        /// <summary>
        /// Sends the correspondence.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="emailPreferred">if set to <c>true</c> will use email as default send format.</param>
        /// <param name="printDuplicateCopy">if set to <c>true</c> will printout a copy of the notices.</param>
        /// <param name="notices">The notices.</param>
        /// <returns>Result of the operation</returns>
        public IResult SendCorrepondence(CommandOperation operation, bool emailPreferred, bool printDuplicateCopy, params EmployeeCorrespondenceDTO[] notices)
        {
            return SendCorrepondenceInternal(operation, emailPreferred, printDuplicateCopy, false, notices);
        }

        /// <summary>
        /// Prepares and sends the specified notices for correspondence.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="emailPreferred">if set to <c>true</c> will use email as default send format.</param>
        /// <param name="printDuplicateCopy">if set to <c>true</c> will printout a copy of the notices.</param>
        /// <param name="markAsSentOnly">if set to <c>true</c> will mark notices as sent but will not print or email them.</param>
        /// <param name="notices">The notices.</param>
        /// <returns>Result with validation and data.</returns>
        private IResult SendCorrepondenceInternal(CommandOperation operation, bool emailPreferred, bool printDuplicateCopy, bool markAsSentOnly, params EmployeeCorrespondenceDTO[] notices)
        {
            var result = new Result<ICollection<EmployeeCorrespondenceDTO>>();
            var commandResults = new CommandResults();
            result.Validation = commandResults;

            if (notices == null)
            {
                commandResults.Add(new ValidationResultClientImpl { Description = "Notice list is null" });
                return result;
            }

            var entityNotices = new Collection<EmployeeCorrespondence>();

            // Assign default values as needed.
            foreach (EmployeeCorrespondenceDTO employeeDTO in notices)
            {
                if (!employeeDTO.DateGiven.HasValue)
                {
                    employeeDTO.DateGiven = DateTime.Now.Date;
                }
                if (employeeDTO.SentBy != EnumHelpers.Description(AECorrespondenceSentBy.Provider))
                {
                    employeeDTO.SentBy = Token.UserName;
                }

                // Convert the DTOs to EmployeeCorrespondence.
                var empCorrespondence = new EmployeeCorrespondence(this.State)
                {
                    UID = IdentificationMapper.IdToEntity(employeeDTO.UID),
                    EmployeeName = employeeDTO.EmployeeName,
                    NINumber = employeeDTO.NINumber,
                    Format = EnumMapper.Map<ApiEnumerations.CorrespondenceFormat, CorrespondenceFormat>(employeeDTO.Format),
                    DateDue = employeeDTO.DateDue,
                    DateGiven = employeeDTO.DateGiven.Value.Date,
                    InformationType = EnumMapper.Map<ApiEnumerations.AEInformationGiven, AEInformationGiven>(employeeDTO.InformationType),
                    SentBy = new UserNameIdentifier { Reference = employeeDTO.SentBy == EnumHelpers.Description(AECorrespondenceSentBy.Provider) ? 0 : (short)Token.UserId },
                    SentByEmployeeName = employeeDTO.SentBy,
                    GroupName = employeeDTO.Group
                };

                entityNotices.Add(empCorrespondence);
            }

            //NOTE: Ideally we would like to do all the updating of correspondence in the same UnitOfWork. 
            //      however the EmployeeCorrespondence object model does not have UID so we cannot do this update
            //      at this point in time. For simplicity call the internal model which does UnitOfWork.Save().
            result.Data = notices;
            SendCorrespondence(operation, emailPreferred ? CorrespondenceFormat.Email : CorrespondenceFormat.Print, printDuplicateCopy, entityNotices, ref commandResults, markAsSentOnly);

            return result;
        }

        #endregion

        #region Correspondence Support Methods
        /// <summary>
        /// Sends the correspondence.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="outputFormat">The output format.</param>
        /// <param name="printDuplicateCopy">if set to <c>true</c> will printout a copy of the notices.</param>
        /// <param name="notices">The notices.</param>
        /// <param name="commandResults">The command results that will be updated during the reporting process.</param>
        /// <param name="markAsSentOnly">if set to <c>true</c> will mark notices as sent but will not print or email them.</param>
        public void SendCorrespondence(CommandOperation operation, CorrespondenceFormat outputFormat, bool printDuplicateCopy, ICollection<EmployeeCorrespondence> notices, ref CommandResults commandResults, bool markAsSentOnly)
        {
            var result = new Result();

            // Notice references can repeat across notices, so Distinct keeps each employee
            // reference once; these references, not entity IDs, decide the email and print split.
            int[] allNoticesIds = notices.Select(x => ((EmployeeAEInformationGivenIdentifier)x.UID).Reference).Distinct().ToArray();

            // Stays null unless the output format is Email; the email branch further down checks
            // for null before using it.
            int[] allEmailNoticeIds = null;
            if (outputFormat == CorrespondenceFormat.Email)
            {
                // determine the notices that want email correspondence
                allEmailNoticeIds = notices.Where(x => x.Format == CorrespondenceFormat.Email)
                 .Select(x => ((EmployeeAEInformationGivenIdentifier)x.UID).Reference)
                 .Distinct().ToArray();
            }
            // For Email output the print list holds every reference not asking for email. For
            // Paper output it holds every reference, so nothing is emailed.
            var allPrintNoticeIds = (outputFormat == CorrespondenceFormat.Email) ? allNoticesIds.Distinct().Except(allEmailNoticeIds).ToArray() : allNoticesIds;          

            // The entity IDs, not the references, are what the company navigation uses to load the
            // stored notices.
            var entityNoticeIds = notices.Select(x => ((EmployeeAEInformationGivenIdentifier)x.UID).ID).Distinct().ToArray();

            ICollection<EmployeeAEInformationGiven> entityNotices = null;
            Company company = null;           

            //NOTE: We cannot also update the corrrespondence here as the EmployeeCorrespondence doesn't expose UID.
            this.Transaction.Query<ReportingService>(result.Validation, scope =>
            {
                company = ReportingServicesDataProxy.GetCompany();
                entityNotices = company.Navigation.EmployeeAEInformationGiven(entityNoticeIds);
            });

            var updatedNotices = new Collection<EmployeeAEInformationGiven>();

            // update the notices with flags provided by the AE Notification Wizard such as:
            // DateGiven, SentBy, etc
            foreach (EmployeeCorrespondence s in notices)
            {
                var noticesToBeProcessedSpec = new EmployeeAEInfoGivenSpecification().WithNoticeReference((EmployeeAEInformationGivenIdentifier)s.UID);

                // Only the first match is updated. A DTO that matches no loaded notice is dropped
                // without any validation message.
                var found = entityNotices.AsQueryable().Where(noticesToBeProcessedSpec.ToExpression());

                if (found.Any())
                {
                    var foundFirst = found.First();
                    foundFirst.DateGiven = s.DateGiven;
                    foundFirst.SentBy = s.SentBy;
                    updatedNotices.Add(foundFirst);

                    // SentByEmployeeName comes from the DTO SentBy, which is either the current
                    // user name or the System description, so it is never null here.
                    foundFirst.SentByUsername = s.SentByEmployeeName.ToUpper();
                }
            }

            // correspondence given: handle markAsSentOnly and process EmployeeAEInformationGivenWithoutSendingOut (2).
            // sort by date_given, employee_id asc then assign new identifiers
            SendCorrespondenceOfGivenType(operation, company, outputFormat, printDuplicateCopy, AEInformationGiven.AutomaticEnrolmentGeneralNotice, updatedNotices, allEmailNoticeIds, allPrintNoticeIds, ref commandResults, markAsSentOnly);

            // correspondence given: process EmployeeAEInformationGiven (0)
            // sort by date_given, employee_id asc then assign new identifiers
            SendCorrespondenceOfGivenType(operation, company, outputFormat, printDuplicateCopy, AEInformationGiven.AutomaticEnrolmentJobHolderLetter, updatedNotices, allEmailNoticeIds, allPrintNoticeIds, ref commandResults, markAsSentOnly);

            // correspondence given: process EmployerToEmployerPostponementNoticeData (3)
            // sort by date_given, employee_id asc then assign new identifiers
            SendCorrespondenceOfGivenType(operation, company, outputFormat, printDuplicateCopy, AEInformationGiven.AutomaticEnrolmentCompanyPostponementLetter, updatedNotices, allEmailNoticeIds, allPrintNoticeIds, ref commandResults, markAsSentOnly);

            // correspondence given: process EmployeeToNoticeData (1)
            // sort by date_given, employee_id asc then assign new identifiers
            SendCorrespondenceOfGivenType(operation, company, outputFormat, printDuplicateCopy, AEInformationGiven.AutomaticEnrolmentEligiblePostponementLetter, updatedNotices, allEmailNoticeIds, allPrintNoticeIds, ref commandResults, markAsSentOnly);

            // correspondence given: process reenrolment notice
            // sort by date_given, employee_id asc then assign new identifiers
            SendCorrespondenceOfGivenType(operation, company, outputFormat, printDuplicateCopy, AEInformationGiven.AutomaticEnrolmentReenrolmentNotice, updatedNotices, allEmailNoticeIds, allPrintNoticeIds, ref commandResults, markAsSentOnly);
        }

        /// <summary>
        /// Handles one notice type. It emails the notices for email employees, prints the notices
        /// for the others, then always runs CorrespondenceCopies to save PDFs and record the send.
        /// With markAsSentOnly set, only CorrespondenceCopies runs.
        /// </summary>
        private void SendCorrespondenceOfGivenType(CommandOperation operation, Company company, CorrespondenceFormat outputFormat, bool printDuplicateCopy, AEInformationGiven noticeGiven, IEnumerable<EmployeeAEInformationGiven> notices, int[] employeesWithEmail, int[] employeesWithoutEmail, ref CommandResults commandResults, bool markAsSentOnly)
        {
            // get all correspondence of this type
            var getCorrespondenceofGivenTypeSpec = new EmployeeAEInfoGivenSpecification().WithInformationType(noticeGiven);
            var noticesOfGivenType = notices.AsQueryable().Where(getCorrespondenceofGivenTypeSpec.ToExpression());

            // When no notice of this type exists, nothing is sent, saved or updated, and no result
            // message is added.
            if (noticesOfGivenType.Any())
            {
                var reportName = GetReportName(noticeGiven);

                bool isOk = true;

                // correspondence for those notified by email
                if (!markAsSentOnly && outputFormat == CorrespondenceFormat.Email && employeesWithEmail != null && employeesWithEmail.Count() > 0)
                {
                    // create a specification that returns only the notices for those who can be sent by email
                    EmployeeAEInfoGivenSpecification employeesToBeSelectedBySpec = new EmployeeAEInfoGivenSpecification().WithEmployeeReferences(employeesWithEmail);

                    // get all notices that correspond to these employees who have elected to receive notification via email
                    var selectedCorrespondenceSpec = noticesOfGivenType.AsQueryable().Where(employeesToBeSelectedBySpec.ToExpression());

                    // send the notices to employees who are notified by email
                    if (selectedCorrespondenceSpec.Any())
                    {
                        // If the email run fails, isOk becomes false and this type is not printed.
                        // CorrespondenceCopies still runs afterwards.
                        isOk = SendCorrespondenceOfGivenType(operation, CorrespondenceFormat.Email, selectedCorrespondenceSpec, reportName, ref commandResults);
                    }
                }

                // correspondence for those notified by something other than email
                if (!markAsSentOnly & isOk && employeesWithoutEmail != null && employeesWithoutEmail.Count() > 0)
                {
                    // create a specification that returns only the notices for those who are not sent by email
                    EmployeeAEInfoGivenSpecification employeesToBeSelectedBySpec = new EmployeeAEInfoGivenSpecification().WithEmployeeReferences(employeesWithoutEmail);

                    // get all notices that correspond to these employees who are notified by post
                    var selectedCorrespondenceSpec = noticesOfGivenType.AsQueryable().Where(employeesToBeSelectedBySpec.ToExpression());

                    // send the notices to employees who are notified by post
                    if (selectedCorrespondenceSpec.Any())
                    {
                        // The print result is ignored, so a failed print does not stop the copies
                        // step.
                        SendCorrespondenceOfGivenType(operation, CorrespondenceFormat.Print, selectedCorrespondenceSpec, reportName, ref commandResults);
                    }
                }

                // create copies if desired
                CorrespondenceCopies(operation, company, printDuplicateCopy, noticesOfGivenType, noticeGiven, reportName, ref commandResults);
            }
        }

        /// <summary>
        /// Sets the format on every notice before the report runs. The new format is saved later by
        /// uow.Update in CorrespondenceCopies. Returns false when the list is empty.
        /// </summary>
        private bool SendCorrespondenceOfGivenType(CommandOperation operation, CorrespondenceFormat outputFormat, IEnumerable<EmployeeAEInformationGiven> noticesOfGivenType, string reportName, ref CommandResults commandResults)
        {
            bool result = false;

            if (noticesOfGivenType.Any())
            {
                foreach (var empCorrespondence in noticesOfGivenType)
                {
                    empCorrespondence.Format = outputFormat;
                }
                // The report service works on the employees currently selected, so the selection
                // must be replaced before each run.
                PrepareForReport(operation, noticesOfGivenType.Select(x => (EmployeeAEInformationGivenIdentifier)x.UID));
                result = outputFormat == CorrespondenceFormat.Email ? EmailNotices(reportName, ref commandResults) : PrintNotices(reportName, ref commandResults);
            }

            return result;
        }

        /// <summary>
        /// Optionally prints a duplicate of every notice of this type. Then, for each notice, it
        /// saves a PDF and saves the notice in its own transaction. If the duplicate print fails,
        /// nothing is saved or marked as sent.
        /// </summary>
        private void CorrespondenceCopies(CommandOperation operation, Company company, bool printDuplicateCopy, IEnumerable<EmployeeAEInformationGiven> allNoticesOfGivenType, AEInformationGiven noticeGiven, string reportName, ref CommandResults commandResults)
        {
            // The unit of work is taken once, outside the loop, so the same instance is used in
            // every per-notice transaction.
            IUnitOfWork uow = State.UnitOfWork;

            // process the entire bill print
            if (allNoticesOfGivenType.Any())
            {
                // decide on what header or footers are needed and select employees with notices for which correspondence will be produced 
                PrepareForReport(operation, allNoticesOfGivenType.Select(x => (EmployeeAEInformationGivenIdentifier)x.UID));

                // export a copy if desired
                var printComplete = true;
                if (printDuplicateCopy)
                {
                    printComplete = PrintNotices(reportName, ref commandResults);
                }

                // export notices only if printing complete
                if (printComplete)
                {
                    foreach (EmployeeAEInformationGiven notice in allNoticesOfGivenType)
                    {
                        if (notice != null)
                        {
                            // NOTE: From princinple of most common scenario, when exporting bill print data then data is exported as either
                            //       pdf or xls format.

                            // decide on what header or footers are needed and get data for bill print for a specific employee and date given.
                            PrepareForReport(operation, new EmployeeAEInformationGivenIdentifier[]{(EmployeeAEInformationGivenIdentifier)notice.UID});
                            // The save result is ignored, so the notice is updated even when its
                            // PDF export fails.
                            SaveNotices(reportName, ((EmployeeAEInformationGivenIdentifier)notice.UID).Reference, ref commandResults);

                            // update residence information with bill print details
                            Transaction.Command<ReportingService>(operation, commandResults, scope =>
                            {
                                uow.Update(notice);

                                // Only jobholder and re-enrolment notices set
                                // ActiveMembershipAchieved, and only when the notice has a scheme.
                                if (noticeGiven == AEInformationGiven.AutomaticEnrolmentJobHolderLetter || noticeGiven == AEInformationGiven.AutomaticEnrolmentReenrolmentNotice)
                                {
                                    // record EmployeePensionHistory against the employee pension as applicable
                                    if (notice.SchemeUsed.HasValue)
                                    {
                                        ICollection<EmployeePension> empPensions = company.Navigation.EmployeePension(notice);
                                        if (empPensions != null && empPensions.Count > 0)
                                        {
                                            // When several pensions are returned, only the first
                                            // one is updated.
                                            EmployeePension empPension = empPensions.First();
                                            empPension.ActiveMembershipAchieved = notice.DateGiven;
                                            uow.Update(empPension);
                                        }
                                    }
                                }

                                scope.Completed();
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// decides on what header or footers are needed and select employees with notices for which correspondence will be produced.
        /// </summary>
        private void PrepareForReport(CommandOperation operation, IEnumerable<EmployeeAEInformationGivenIdentifier> correspondence)
        {
            // The clears and the select run as three separate transactions, in this order, so only
            // the given employees remain selected.
            ClearSelectedEmployees(operation);

            ClearAdditionalInfo(operation);

            // An empty list gives an information message and leaves no employee selected. The
            // following report run will then have no employees.
            SelectEmployees(operation, correspondence.Select(o => o.Reference).ToArray());
        }

        /// <summary>
        /// Returns null for any notice type not listed here.
        /// </summary>
        private string GetReportName(AEInformationGiven noticeType)
        {
            string reportFilename = null;
            switch (noticeType)
            {
                case AEInformationGiven.AutomaticEnrolmentGeneralNotice:
                    reportFilename = "GeneralNotice.report";
                    break;
                case AEInformationGiven.AutomaticEnrolmentJobHolderLetter:
                    reportFilename = "Jobholder.report";
                    break;
                case AEInformationGiven.AutomaticEnrolmentCompanyPostponementLetter:
                    reportFilename = "CompanyPostponement.report";
                    break;
                case AEInformationGiven.AutomaticEnrolmentEligiblePostponementLetter:
                    reportFilename = "EligiblePostponement.report";
                    break;
                case AEInformationGiven.AutomaticEnrolmentReenrolmentNotice:
                    reportFilename = "ReenrolmentNotice.report";
                    break;
            }
            return reportFilename;
        }

        private bool EmailNotices(string reportName, ref CommandResults commandResults)
        {
            var result = new Result<bool>() { Data = true };
            var reportService = ExternalServiceProvider.GetQueryService<IReportService>();
            // The report service signals failure by returning 0.
            if (RunReportInternal(reportService, reportName, string.Empty, reportRunOptions.roEmail, GetProcessDate()) == 0)
            {
                // This message goes into commandResults, so the caller sees it as well as the bool.
                commandResults.Add(new ValidationResultClientImpl() { Description = "There was a problem emailing the report for the selected employees." });
                result.Data = false;
            }

            return result.Data;
        }

        private bool PrintNotices(string reportName, ref CommandResults commandResults)
        {
            var result = new Result<bool>() { Data = true };
            var reportService = ExternalServiceProvider.GetQueryService<IReportService>();
            if (RunReportInternal(reportService, reportName, string.Empty, reportRunOptions.roPrint, GetProcessDate()) == 0)
            {
                commandResults.Add(new ValidationResultClientImpl() { Description = "There was a problem printing the report for the selected employees." });
                result.Data = false;
            }

            return result.Data;
        }

        /// <summary>
        /// Builds the folder {data root}\DOCUMENTS\EMPLOYEE\{employeeId}\ and writes the report
        /// there as a timestamped PDF. Returns false if the export fails.
        /// </summary>
        private bool SaveNotices(string reportName, int employeeId, ref CommandResults commandResults)
        {
            // bill print appends this file path as {current dir}\\PAYDATA
            string path = null;
            string tempPath = Token.DatabasePath;
            // For example, C:\APP\PAYDATA\PAYROLL.MDB gives the data root C:\APP. All three
            // branches assume DatabasePath is not null.
            if (tempPath.EndsWith(@"\PAYDATA\PAYROLL.MDB", StringComparison.OrdinalIgnoreCase))
            {
                path = tempPath.Remove(tempPath.IndexOf(@"\PAYDATA\PAYROLL.MDB", StringComparison.OrdinalIgnoreCase));
            }
            else if (tempPath.EndsWith(@"\PAYDATA\aeservicetestdb.mdb", StringComparison.OrdinalIgnoreCase))
            {
                path = tempPath.Remove(tempPath.IndexOf(@"\PAYDATA\aeservicetestdb.mdb", StringComparison.OrdinalIgnoreCase));
            }
            else // e.g. "c:\\PAYDATA\\sdk_services\\integrationWorkingDir\\aeservicetestdb.mdb"
            {
                // Any other path has its file name removed; a path with no backslash makes
                // LastIndexOf return -1 and Remove throw.
                path = tempPath.Remove(tempPath.LastIndexOf(@"\", StringComparison.OrdinalIgnoreCase));
            }

            path = string.Format(@"{0}\{1}\{2}\", path, "DOCUMENTS\\EMPLOYEE", employeeId);

            // create the path if it doesn't exit
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // For example, Jobholder.report saved at 14:05:09 on 3 March 2021 becomes "Jobholder
            // 03-03-2021 14-05-09.pdf". The hour is not zero-padded, and two saves within the same
            // second would use the same name.
            string reportFilepath = reportName.Substring(reportName.LastIndexOf(@"\") + 1).Replace(".report", string.Format(" {0:dd-MM-yyyy H-mm-ss}.pdf", DateTime.Now));

            var result = new Result<bool>() { Data = true };
            var reportService = ExternalServiceProvider.GetQueryService<IReportService>();
            if (RunReportInternal(reportService, reportName, path + reportFilepath, reportRunOptions.roPdf, GetProcessDate()) == 0)
            {
                commandResults.Add(new ValidationResultClientImpl() { Description = "There was a problem exporting the report for the selected employees." });
                result.Data = false;
            }
            return result.Data;
        }

        /// <summary>
        /// Gets the process date from the company data entity. Defaults to DateTime.Now
        /// if a problem getting the process date.
        /// </summary>
        /// <returns>The current process date of the company. DateTime.Now if not valid.</returns>
        private DateTime GetProcessDate()
        {
            // Today's date is kept when there is no company, no process date, or the query fails.
            var result = new Result<DateTime>() { Data = DateTime.Now.Date };
            Transaction.Query<ReportingService>(result.Validation, (scope) =>
            {
                var company = ReportingServicesDataProxy.GetCompany();
                if (company != null)
                {
                    if (company.CurrentProcessDate.HasValue)
                    {
                        result.Data = company.CurrentProcessDate.Value;
                    }
                }
            });
            return result.Data;
        }

        #endregion

        /// <summary>
        /// Ensures no employees are selected for reporting.
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        public IResult ClearSelectedEmployees(CommandOperation operation)
        {
            var result = new Result();

            Transaction.Command<ReportingService>(operation, result.Validation, scope =>
            {
                var company = ReportingServicesDataProxy.GetCompany();
                scope.Service.ClearSelectedEmployees(company);
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Marks employees as selected to be added to an external report.
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="employeeReferences">List of employees to select</param>
        /// <returns></returns>
        public IResult SelectEmployees(CommandOperation operation, params int[] employeeReferences)
        {
            var result = new Result();

            // An empty selection is reported as information, not as an error, and no transaction
            // is started.
            if (employeeReferences.Length > 0)
            {
                Transaction.Command<ReportingService>(operation, result.Validation, scope =>
                               {
                                   scope.Service.SelectEmployees(employeeReferences);
                                   scope.Completed();
                               });
            }
            else
            {
                result.Validation.Add(new ValidationResultClientImpl()
                {
                    Description = "No employees supplied",
                    ResultType = ValidationResultType.Information
                });
            }

            return result;
        }

        /// <summary>
        /// Adds the addiitonal information to external report.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="additionalInfo">The additional information.</param>
        /// <returns></returns>
        public IResult AddAdditionalInformation(CommandOperation operation, ICollection<AdditionalReportDataDTO> additionalInfo)
        {
            var result = new Result();

            Transaction.Command<ReportingService>(operation, result.Validation, scope =>
            {
                var mappedInfo = DTOMapper.Map<AdhocReport, AdditionalReportDataDTO>(additionalInfo);
                scope.Service.AddAdditionalInfo(mappedInfo);
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Remove all existing additional information from a reporting session.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <returns></returns>
        public IResult ClearAdditionalInfo(CommandOperation operation)
        {
            var result = new Result();

            Transaction.Command<ReportingService>(operation, result.Validation, scope =>
                              {
                                  var company = ReportingServicesDataProxy.GetCompany();
                                  scope.Service.ClearAdditionalInfo(company);
                                  scope.Completed();
                              });

            return result;
        }

        /// <summary>
        /// Registers the current employees and optional Additinal Information rows with the Data IAE and allow reports to be run with them.
        /// </summary>
        /// <returns></returns>
        public IResult Register()
        {
            var result = new Result();

            var reportService = ExternalServiceProvider.GetQueryService<IReportService>();

            RegisterInternal(reportService);

            return result;
        }

        /// <summary>
        /// Previews the given report
        /// </summary>
        /// <param name="reportFilePath"> Path to file name of report to be previewed</param>
        /// <param name="runDate">RunDate</param>
        /// <param name="parentWindow">window handle</param>
        /// <param name="previewCaption">Caption to use for the preview window</param>
        /// <returns></returns>
        public IResult PreviewReport(string reportFilePath, DateTime runDate, System.Windows.Forms.IWin32Window parentWindow,
            string previewCaption)
        {
            var result = new Result();

            var reportService = ExternalServiceProvider.GetQueryService<IReportService>();

            PreviewReportInternal(reportService, reportFilePath, runDate, parentWindow, previewCaption);

            return result;
        }

        /// <summary>
        /// Prints the given report
        /// </summary>
        /// <param name="reportFilePath"> Path to file name of report to be printed</param>
        /// <param name="runDate">RunDate</param>
        /// <returns></returns>
        public IResult PrintReport(string reportFilePath, DateTime runDate)
        {
            var result = new Result();

            var reportService = ExternalServiceProvider.GetQueryService<IReportService>();

            RunReportInternal(reportService, reportFilePath, string.Empty, reportRunOptions.roPrint, runDate);

            return result;
        }

        /// <summary>
        /// Emails the given report
        /// </summary>
        /// <param name="reportFilePath"> Path to file name of report to be emailed</param>
        /// <param name="runDate">RunDate</param>
        /// <returns></returns>
        public IResult EmailReport(string reportFilePath, DateTime runDate)
        {
            var result = new Result();

            var reportService = ExternalServiceProvider.GetQueryService<IReportService>();

            RunReportInternal(reportService, reportFilePath, string.Empty, reportRunOptions.roEmail, runDate);

            return result;
        }

        /// <summary>
        /// Exports the report
        /// </summary>
        /// <param name="reportFilePath">The report file path.</param>
        /// <param name="outputPath">The output path.</param>
        /// <param name="runDate">The run date.</param>
        /// <returns></returns>
        public IResult ExportReport(string reportFilePath, string outputPath, DateTime runDate)
        {
            var result = new Result();

            var reportService = ExternalServiceProvider.GetQueryService<IReportService>();

            RunReportInternal(reportService, reportFilePath, outputPath, reportRunOptions.roExport, runDate);

            return result;
        }

        /// <summary>
        /// Runs the report and exports the result as PDF
        /// </summary>
        /// <param name="reportFilePath">The report file path.</param>
        /// <param name="outputPath">The output path.</param>
        /// <param name="runDate">The run date.</param>
        /// <returns></returns>
        public IResult PdfReport(string reportFilePath, string outputPath, DateTime runDate)
        {
            var result = new Result();

            var reportService = ExternalServiceProvider.GetQueryService<IReportService>();

            RunReportInternal(reportService, reportFilePath, outputPath, reportRunOptions.roPdf, runDate);

            return result;
        }

        /// <summary>
        /// Sends the specified report to excel. 
        /// The destination path is in the temporary file directory.
        /// If the file exists it will attempt to open it in the OS deafult editor.
        /// </summary>
        /// <param name="reportFilePath">The report file path.</param>
        /// <param name="runDate">The run date.</param>
        /// <returns></returns>
        public IResult SendReportToExcel(string reportFilePath, DateTime runDate)
        {
            var result = new Result();

            // GetTempFileName creates an empty .tmp file; the changed extension points to a
            // different file, which the report run must create.
            var destPath = Path.ChangeExtension(Path.GetTempFileName(), ".xlsx");

            var reportService = ExternalServiceProvider.GetQueryService<IReportService>();

            RunReportInternal(reportService, reportFilePath, destPath, reportRunOptions.roXLSDirect, runDate);

            // Opening the file is skipped when the report run produced nothing. A launch failure
            // is returned as information, not thrown.
            if (File.Exists(destPath))
            {
                try
                {
                    var startInfo = new System.Diagnostics.ProcessStartInfo()
                    {
                        FileName = destPath,
                        UseShellExecute = true,
                    };

                    var process = new System.Diagnostics.Process();
                    process.StartInfo = startInfo;
                    process.Start();
                }
                catch (Exception e)
                {
                    if (result.Validation == null)
                    {
                        result.Validation = new CommandResults();
                    }
                    result.Validation.Add(new ValidationResultClientImpl()
                    {
                        ResultType = ValidationResultType.Information,
                        Description = e.Message
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Exports the given report to the supplied path. The supplied header text is prepended to the file
        /// </summary>
        /// <param name="reportFilePath"> Path to file name of report to be previewed</param>
        /// <param name="outputPath">Path where output file will be stored</param>
        /// <param name="headers">Text header to be prepended to the file</param>
        /// <param name="runDate">RunDate</param>
        /// <returns></returns>
        public IResult ExportReport(string reportFilePath, string outputPath, string headers, DateTime runDate)
        {
            var result = new Result();

            // The inner export's result is discarded, so export failures are not reported here.
            ExportReport(reportFilePath, outputPath, runDate);
            if (File.Exists(outputPath))
            {
                // The file is read into memory before truncation because the header must go in
                // front of the existing lines.
                var lines = File.ReadAllLines(outputPath);
                var stream = File.Open(outputPath, FileMode.Truncate);
                // ASCII encoding gives one byte per character, so headers.Length is the byte
                // count; characters outside ASCII become '?'.
                stream.Write(System.Text.Encoding.ASCII.GetBytes(headers), 0, headers.Length);

                stream.Close();
                stream.Dispose();

                File.AppendAllLines(outputPath, lines);
            }

            return result;
        }

        /// <summary>
        /// default file name to use when exporting a report.
        /// </summary>
        /// <returns></returns>
        public IResult<string> GetDefaultOutputFileName(string rootName)
        {
            return new Result<string>()
            {
                Data = String.Format("{0} {1}.csv", 
                    rootName, 
                    DateTime.Now.ToString("dd'-'MM'-'yyyy' 'HH'-'mm'-'ss")
                )
            };
        }

        /// <summary>
        /// default file path to use when exporting a report.
        /// </summary>
        /// <returns></returns>
        public IResult<string> GetDefaultOutputFilePath()
        {
            return new Result<string>()
            {
                Data = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)
            };
        }

        /// <summary>
        /// CALLED BY ESU and other modules for First Test Group.
        /// 
        /// Performance logging is currently not recorded; an empty result is returned.
        /// </summary>
        /// <returns>An empty result.</returns>
        public IResult StartPerformanceLogging()
        {
            return new Result();
        }

        /// <summary>
        /// CALLED BY ESU and other modules for First Test Group.
        /// 
        /// Performance logging is currently not recorded; an empty result is returned.
        /// </summary>
        /// <param name="metrics">The performance metrics of the report run.</param>
        /// <returns>An empty result.</returns>
        public IResult<bool> EndPerformanceLogging(PerformanceMetrics metrics)
        {
            return new Result<bool>();
        }

        #region Helper Methods

        private void RegisterInternal(IReportService reportService)
        {
            reportService.Register();
        }

        private int PreviewReportInternal(IReportService reportService, string reportFilename, DateTime runDate, System.Windows.Forms.IWin32Window parentWindow,
            string previewCaption)
        {
            // Tell the external report service where the reports are located.
            var reportsPath = ReportsPath.DetermineReportsPath();

            reportFilename = reportsPath + reportFilename;

            // The returned status code is discarded; PreviewReport always returns an empty result.
            return reportService.PreviewReport(parentWindow, reportFilename, previewCaption, this.Token.DatabasePath, Token.UserId, runDate);
        }

        private int RunReportInternal(IReportService reportService, string reportFilename, string outputPath, reportRunOptions runOption, DateTime runDate)
        {
            // Tell the external report service where the reports are located.
            var reportsPath = ReportsPath.DetermineReportsPath();

            // The reports path is prepended with no separator, so it must end in a backslash for
            // the resulting path to be valid.
            reportFilename = reportsPath + reportFilename;

            return reportService.RunReport(reportFilename, outputPath, runOption, Token.DatabasePath, Token.UserId, runDate);
        }

        #endregion

        #region Old Code Caller Wrapper Methods

        /// <summary>
        /// Asks the IReportService to reset the reporting errors.
        /// </summary>
        /// <returns></returns>
        public IResult ResetReportingErrors()
        {
            var result = new Result();

            try
            {
                var reportService = ExternalServiceProvider.GetQueryService<IReportService>();
                // Only this wrapper checks for a missing report service; the other methods would
                // throw a NullReferenceException.
                if (reportService == null)
                {
                    result.Validation.Add(new ValidationResultClientImpl()
                    {
                        Description = "IReportingOperations.ResetReportingErrors - Failed to get IReportService."
                    });
                    return result;
                }

                reportService.ResetReportingErrors();                
            }
            catch (Exception exception)
            {
                result.Validation.Add(new ValidationResultClientImpl()
                {
                    Description = "The following exception was thrown whilst resetting the reporting errors:\n\n" + exception.Message
                });
            }

            return result;
        }

        /// <summary>
        /// Brings the command for setting up the reporting data that will be presented to the external reports
        /// </summary>
        /// <param name="dataToPrepare"></param>
        /// <returns></returns>
        public IResult PrepareDataForExternalReport(ReportData dataToPrepare, DateTime runDate)
        {
            var result = new Result<bool>() { Data = true };

            // Run the info into the report service
            var reportService = ExternalServiceProvider.GetQueryService<IReportService>();

            // A return value of 0 means the preparation failed. The caller receives Data false
            // along with a validation message.
            if (reportService.PrepareDataForExternalReport(dataToPrepare, this.Token.DatabasePath, this.Token.UserId, runDate) == 0)
            {
                result.Validation.Add(new ValidationResultClientImpl() { Description = "Unable to prepare data for report." });
                result.Data = false;
            }


            return result;
        }

        #endregion
    }
}
