/*
 * Searches payroll data in two ways, each run as a background task. An ad hoc search matches each
 * given search string against the company record and a fixed series of data-proxy queries, testing
 * only properties marked with IncludeInSearchAttribute. A data check flags employees whose
 * database records or document files date from before a threshold date, using two tasks that run
 * side by side. Callers drive both kinds through Start, Check, Cancel and Finish: Start returns a
 * task id, Check reports state, Cancel signals the token, and Finish stops tracking and returns
 * the result. Trackers sit in static locked lists shared by all instances.
 */
using GDPR.AppServices.DataProxies;
using GDPR.AppServices.Interfaces;
using GDPR.AppServices.Interfaces.DTOs;
using GDPR.DomainServices;
using GDPR.DomainServices.Attribute;
using GDPR.DomainServices.Interfaces.DataProxies;
using GDPR.DomainServices.Projections;
using GDPR.DomainServices.Services;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GDPR.AppServices
{
    /// <summary>
    /// Implements the employee operations interface on itself, so callers reach the search and
    /// data-check methods either directly or through EmployeeOperations. Each instance owns its
    /// data proxy and its reflection cache, while the running-task lists further down are static
    /// and shared by every instance.
    /// </summary>
    public class GDPRAppService : BaseAppServices, IGDPRAppService, IEmployeeOperations
    {
        /// <summary>
        /// Contains definition for all the logical operations we want to perform against the Employee DTO
        /// </summary>
        public IEmployeeOperations EmployeeOperations
        {
            // Returns this same instance, so the operations share its data proxy, transaction and
            // property cache rather than any separate object.
            get { return this; }
        }

        #region Reference to Appservice Domain Service
        /// <summary>
        /// Set once in the constructor from the repository manager's context; every database query
        /// in this class goes through it, including the ones made on background task threads.
        /// </summary>
        protected IGDPRServicesDataProxy GDPRDataProxy { get; set; }
        #endregion

        /// <summary>
        /// AppServices constructor
        /// </summary>
        /// <param name="mapperAssembly"></param>
        /// <param name="token"></param>
        /// <param name="manager"></param>
        /// <param name="serviceProvider"></param>
        /// <param name="authorisationProvider"></param>
        /// <param name="lockProvider"></param>
        /// <param name="profiler"></param>
        public GDPRAppService(IMappingContainerAssembly mapperAssembly, IToken token, IRepositoryManager manager, IExternalServiceProvider serviceProvider, 
                          IAuthorisation authorisationProvider, IPessimisticLockInternal lockProvider, IProfiler profiler, IAppServiceProxy proxy)
            : base(mapperAssembly, token, manager, serviceProvider, authorisationProvider, lockProvider, profiler, proxy)
        {
            // The as cast yields null rather than throwing when the manager's context is not an
            // ICommonContext, and that null would then be passed to both objects built below.
            var context = manager.Context as ICommonContext;
            // The proxy and the navigation factory on the next line are both built over this one
            // context object.
            GDPRDataProxy = new GDPRDataProxy(context);
            // The factory is assigned on the manager object that was passed in, so any other
            // holder of that same manager sees the new factory as well.
            manager.NavigationFactory = new GDPRNavigationFactory(context);
            //Register the domain service with the AppService
            RegisterDomainService(new GDPRDomainService());
        }

        /// <summary>
        /// When asked to perform simple a validation on a DTO, we've got nothing to check.
        /// </summary>
        /// <param name="dtoName"></param>
        public override ICollection<IPropertyValidator> GetValidators(string dtoName)
        {
            // Every GetValidators overload returns a new, empty list, so no property-level rules
            // are applied to DTOs handled here, and a caller may add to the returned list without
            // affecting any other call.
            return new List<IPropertyValidator>();
        }

        /// <summary>
        /// When asked to perform simple a validation on a DTO, we've got nothing to check
        /// </summary>
        /// <param name="dtoName"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data)
        {
            // The data argument is ignored; the result is empty whatever DTO is passed, null
            // included.
            return new List<IPropertyValidator>();
        }

        /// <summary>
        /// When asked to perform simple a validation on a DTO, we've got nothing to check.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public override ICollection<IPropertyValidator> GetValidators<T>()
        {
            // As with the other overloads, T plays no part in the result.
            return new List<IPropertyValidator>();
        }

        /// <summary>
        /// When asked to perform simple a validation on a DTO, we've got nothing to check.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public override ICollection<IPropertyValidator> GetValidators<T>(T data)
        {
            // Empty for any T and any value of data, null included.
            return new List<IPropertyValidator>();
        }

        /// <summary>
        /// A useful piece of logic which retrieves the list of DTOs that are supported in this AppService
        /// </summary>
        /// <returns></returns>
        public override ICollection<IDtoDescriptor> DtoDescriptors()
        {
            // Empty even though Template below can build an AdHocRequestDTO, so a caller listing
            // the supported DTOs from here finds none.
            return new List<IDtoDescriptor>();
        }

        /// <summary>
        /// A useful piece of logic which retrieves the list of DTOs that are supported in this AppService
        /// </summary>
        /// <returns></returns>
        public override ICollection<string> DtoNames()
        {
            // Returns no names, in line with the empty descriptor list above.
            return new List<string>();
        }

        /// <summary>
        /// A useful piece of logic which provides a template DTO by name
        /// </summary>
        /// <param name="dtoName"></param>
        /// <returns></returns>
        public override object Template(string dtoName)
        {
            // The match is an exact, case-sensitive string comparison: only the text
            // AdHocRequestDTO yields a template, and a name such as adhocrequestdto falls through
            // to the null return.
            switch (dtoName)
            {
                case "AdHocRequestDTO":
                    {
                        return new AdHocRequestDTO();
                    }
            }

            // Any other name, null included, returns null rather than throwing.
            return null;
        }

        /// <summary>
        /// A useful piece of logic which provides a template DTO by name
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public override T Template<T>()
        {
            // Compares the exact type, so a type derived from AdHocRequestDTO does not match; the
            // double cast through object is what lets the new AdHocRequestDTO be returned as T.
            if (typeof(T) == typeof(AdHocRequestDTO))
                return (T)((object)new AdHocRequestDTO());

            // For any other T this is null when T is a reference type and the zero value when T is
            // a value type.
            return default(T);
        }

        /// <summary>
        /// Reads the company's standard-request employees and maps each one to a
        /// StandardRequestDTO. StartDataCheckSearch calls this first and starts no background task
        /// unless the returned validation succeeded.
        /// </summary>
        public IResult<GDPREmployeeCollections> GetGDPRStandardRequestEmployees()
        {
            var result = new Result<GDPREmployeeCollections>() { Data = new GDPREmployeeCollections() };
            // The company is fetched before the query scope opens; only the navigation and the
            // mapping below run inside the lambda given to Transaction.Query.
            var company = GDPRDataProxy.GetCompany();
            Transaction.Query(result.Validation, scope =>
            {
                // The employees come from the company entity's navigation and are read inside the
                // query scope.
                var standardRequests = company.Navigation.GDPRStandardRequestEmployees();
                
                // Employees is given a fresh list inside the query, so its contents come only from
                // this call, in the order the navigation enumerates the items.
                result.Data.Employees = new List<StandardRequestDTO>();

                foreach (var item in standardRequests)
                {
                    // ProjectionMapper.Map turns each navigation item into one StandardRequestDTO.
                    result.Data.Employees.Add(ProjectionMapper.Map(item));
                }
            });
            // The result is returned in every case; callers read result.Validation, the object
            // handed to Transaction.Query, to tell whether the query succeeded.
            return result;
        }

         /// <summary>
         /// Starts the search on a background task and returns at once with only the new task's id;
         /// State in the returned DTO is left at its default, so callers poll
         /// CheckAdHocRequestSearch for progress.
         /// </summary>
         public IResult<AdHocRequestTaskDTO> StartAdHocRequestSearch(AdHocRequestDTO request)
        {
            var response = new Result<AdHocRequestTaskDTO>() { Data = new AdHocRequestTaskDTO() };
            // The task is already running before it is added to the shared list, so a check made
            // in that short gap would not find it; the lock keeps the add from racing with lookups
            // and removals on other threads.
            var task = RunningTask.Start(this, request);
            lock (_adHocRequestTasks)
                _adHocRequestTasks.Add(task);
            response.Data.TaskIdentifier = task.Id;
            return response;
        }

        /// <summary>
        /// Reports the state of a tracked ad hoc search. A null task, or an id not in the list
        /// because it was never started or was already cancelled or finished, returns a DTO with
        /// default values.
        /// </summary>
        public IResult<AdHocRequestTaskDTO> CheckAdHocRequestSearch(AdHocRequestTaskDTO task)
        {
            var response = new Result<AdHocRequestTaskDTO>() { Data = new AdHocRequestTaskDTO() };
            if (task != null)
            {
                RunningTask editTask;
                // The lock is held only while searching the list; State is read after the lock is
                // released and the background thread may change it at any moment, so the reported
                // state is a snapshot.
                lock (_adHocRequestTasks)
                    editTask = _adHocRequestTasks.Where(e => e.Id == task.TaskIdentifier).FirstOrDefault();
                if (editTask != null)
                {
                    response.Data.TaskIdentifier = editTask.Id;
                    response.Data.State = editTask.State;
                }
            }
            return response;
        }

        /// <summary>
        /// Cancels the matching search and removes it from the list, so a later Check finds nothing
        /// for that id and a later Finish returns null.
        /// </summary>
        public IResult<AdHocRequestTaskDTO> CancelAdHocRequestSearch(AdHocRequestTaskDTO task)
        {
            var response = new Result<AdHocRequestTaskDTO>() { Data = new AdHocRequestTaskDTO() };
            if (task != null)
            {
                RunningTask editTask;
                lock (_adHocRequestTasks)
                    editTask = _adHocRequestTasks.Where(e => e.Id == task.TaskIdentifier).FirstOrDefault();
                if (editTask != null)
                {
                    response.Data.TaskIdentifier = editTask.Id;
                    // Cancelled is reported from here without reading the task's own State, which
                    // is only ever set to Running or Complete; a task that had already completed
                    // is still reported as Cancelled.
                    response.Data.State = AdHocRequestTaskState.Cancelled;
                    // Cancel only signals the token; the background search sees it at its next
                    // area check in SearchPayrollDatabase and skips the rest, while a proxy query
                    // already under way runs to its end.
                    editTask.CancellationToken.Cancel();
                    // The lock is taken a second time for the removal; another thread may remove
                    // the same task in between, and List.Remove then just returns false without
                    // throwing.
                    lock (_adHocRequestTasks)
                        _adHocRequestTasks.Remove(editTask);
                }
            }
            return response;
        }

        /// <summary>
        /// Returns the collected result for a search and stops tracking it. A null task gives a
        /// null IResult rather than an empty result object, and so does an id that is unknown or
        /// already finished.
        /// </summary>
        public IResult<AdHocResponseDTO> FinishAdHocRequestSearch(AdHocRequestTaskDTO task)
        {
            if (task == null)
                return null;

            RunningTask searchTask;
            lock (_adHocRequestTasks)
                searchTask = _adHocRequestTasks.Where(e => e.Id == task.TaskIdentifier).FirstOrDefault();
            if (searchTask != null)
            {
                // A search still Running is cancelled and its Response is returned as it stands at
                // that moment, which is null when the background work has not yet assigned it;
                // Finish does not wait for the task.
                if (searchTask.State == AdHocRequestTaskState.Running)
                    searchTask.CancellationToken.Cancel();

                // Removal means each id can be finished once; a second call with the same id gets
                // null.
                lock (_adHocRequestTasks)
                    _adHocRequestTasks.Remove(searchTask);
            }

            // Null is returned both for an unknown id and for a task whose Response was never set.
            return searchTask != null ? searchTask.Response : null;
        }

        /// <summary>
        /// Runs on the background thread started by RunningTask.Start. It sets up one result list
        /// per distinct search string and then fills them all through SearchPayrollDatabase.
        /// </summary>
        public IResult<AdHocResponseDTO> PerformAdHocRequestSearch(AdHocRequestDTO request, System.Threading.CancellationTokenSource CancellationToken)
        {
            // Results maps each search string to the matches found for it; its keys decide which
            // terms SearchPayrollDatabase will search.
            var response = new Result<AdHocResponseDTO>() { Data = new AdHocResponseDTO() { Results = new Dictionary<string, IList<AdHocResponseResultDTO>>() } };

            // The term setup and the whole search run inside the one lambda passed to
            // Transaction.Query, together with response.Validation.
            Transaction.Query(response.Validation, scope =>
            {
                foreach (var searchTerm in request.SearchStrings)
                {
                    try
                    {
                        // Dictionary.Add throws on a repeated key or a null key, and the empty
                        // catch drops that term, so duplicates collapse into one entry: for search
                        // strings smith, smith and 42 the dictionary holds two keys, smith and 42.
                        response.Data.Results.Add(searchTerm, new List<AdHocResponseResultDTO>());
                    }
                    catch
                    {
                    }
                }

                // Called only after every key is in place, because SearchPayrollDatabase walks
                // these keys and appends matches into their lists.
                SearchPayrollDatabase(request, response, CancellationToken);
            });

            return response;
        }

        /// <summary>
        /// Starts two background tasks over the same employees and threshold date, one checking
        /// database records and one checking document files. Both go into the shared list, but only
        /// the database task's id is returned; the document task is reached only through the
        /// list-wide state test in CheckDataCheckSearch and the list-wide drain in Finish and
        /// Cancel.
        /// </summary>
        public IResult<DataCheckTaskDTO> StartDataCheckSearch(DateTime date)
        {
            var response = new Result<DataCheckTaskDTO>() { Data = new DataCheckTaskDTO() };
            // The employee query runs synchronously on the caller's thread, before either task
            // starts.
            var employees = GetGDPRStandardRequestEmployees();
            // When the employee query fails no task starts and the returned TaskIdentifier is
            // never assigned.
            if (employees.Validation.Succeeded)
            {
                // Both tasks get the same employees collection and threshold date, and each reads
                // them from its own thread.
                var task = RunningTaskDataCheck.Start(this, date, employees.Data.Employees);
                var documentTask = RunningTaskDataCheck.StartFileSearch(this, date, employees.Data.Employees);
                lock (_dataCheckTasks)
                {
                    // Both adds happen under one lock, so another thread never sees the database
                    // task listed without its document task.
                    _dataCheckTasks.Add(task);
                    _dataCheckTasks.Add(documentTask);
                }
                response.Data.TaskIdentifier = task.Id;
            }
            return response;
        }

        public IResult<DataCheckTaskDTO> CheckDataCheckSearch(DataCheckTaskDTO task)
        {
            // Looks up the given id under the lock and copies its id and State; a null task
            // returns a DTO with default values.
            var response = new Result<DataCheckTaskDTO>() { Data = new DataCheckTaskDTO() };
            if (task != null)
            {
                RunningTaskDataCheck editTask;
                lock (_dataCheckTasks)
                    editTask = _dataCheckTasks.Where(e => e.Id == task.TaskIdentifier).FirstOrDefault();
                if (editTask != null)
                {
                    response.Data.TaskIdentifier = editTask.Id;
                    // State is copied from the tracked database task only; the document task's
                    // state comes in through the aggregate test below.
                    response.Data.State = editTask.State;
                }
                // A state of Complete on the tracked task does not mean the work is done, because the
                // document task may still be running. The result reports Complete only when every
                // data-check task in the list is Complete. An unknown id also leaves State at its
                // default, which goes through this same aggregate test.
                if (response.Data.State == DataCheckTaskState.Complete)
                {
                    // All runs over every task in the shared list, including tasks from other
                    // StartDataCheckSearch calls, so a Complete search is reported as Running
                    // while any other listed search has not finished.
                    lock (_dataCheckTasks)
                        response.Data.State = _dataCheckTasks.All(e => e.State == DataCheckTaskState.Complete) ? DataCheckTaskState.Complete : DataCheckTaskState.Running;
                }
            }
            return response;
        }

        /// <summary>
        /// Cancels every data-check task in the shared list, not only the one whose id was given,
        /// and empties the list. TaskIdentifier holds the given id if it was listed, and State
        /// becomes Cancelled only if at least one task was there to cancel.
        /// </summary>
        public IResult<DataCheckTaskDTO> CancelDataCheckSearch(DataCheckTaskDTO task)
        {
            var response = new Result<DataCheckTaskDTO>() { Data = new DataCheckTaskDTO() };
            if (task != null)
            {
                lock (_dataCheckTasks)
                    response.Data.TaskIdentifier = _dataCheckTasks.Where(e => e.Id == task.TaskIdentifier).Select(s=>s.Id).FirstOrDefault();
                lock (_dataCheckTasks)
                {
                    // The do-while body runs at least once, so an empty list passes through once
                    // with editTask null and State unchanged; otherwise each pass cancels and
                    // removes the first task until none remain.
                    do
                    {
                        // Select(e => e) returns each item unchanged, so this is simply the first
                        // task in the list.
                        var editTask = _dataCheckTasks.Select(e => e).FirstOrDefault();
                        if (editTask != null)
                        {
                            response.Data.State = DataCheckTaskState.Cancelled;
                            // Cancelling only signals the token; the task keeps running until its
                            // next cancellation check, and once it is removed here its result can
                            // no longer be collected by FinishDataCheckSearch.
                            editTask.CancellationToken.Cancel();
                            _dataCheckTasks.Remove(editTask);
                        }
                    
                    } while (_dataCheckTasks.Any());
                }
            }
            return response;
        }

        /// <summary>
        /// Drains the whole data-check list and merges every task's results and validation messages
        /// into one response. Tasks still Running are cancelled first, so their results can be
        /// partial or missing. Tasks with no Response yet are dropped without a result.
        /// </summary>
        public IResult<List<DataCheckResponseDTO>> FinishDataCheckSearch(DataCheckTaskDTO task)
        {
            // A null task returns a null IResult rather than an empty one; the given id plays no
            // other part, since every listed task is drained.
            if (task == null)
                return null;
            
            // The merged result starts with an empty list, so a list with no tasks, or none with a
            // Response, gives an empty Data rather than null.
            IResult<List<DataCheckResponseDTO>> response = new Result<List<DataCheckResponseDTO>>();
            response.Data = new List<DataCheckResponseDTO>();
            lock (_dataCheckTasks)
            {
                do
                {
                    // Always takes the first remaining task, so results are merged in the order
                    // the tasks were added: for each start, database results come before document
                    // results.
                    var searchTask = _dataCheckTasks.Select(e => e).FirstOrDefault();
                    if (searchTask != null)
                    {
                        // A Running task is cancelled and then read straight away, without
                        // waiting, so whatever Response holds at this moment is what gets merged.
                        if (searchTask.State == DataCheckTaskState.Running)
                            searchTask.CancellationToken.Cancel();

                        _dataCheckTasks.Remove(searchTask);
                    }
                    // Inside a do-while, continue jumps to the while test, so a task with no
                    // Response is skipped while the loop still drains the rest.
                    if (searchTask == null || searchTask.Response == null)
                        continue;
                    response.Data.AddRange(searchTask.Response.Data);
                    // Each task's validation entries are copied in, so the merged result carries
                    // the messages of both the database and the document search.
                    foreach (var item in searchTask.Response.Validation)
                    {
                        response.Validation.Add(item);
                    }
                
                } while (_dataCheckTasks.Any());
            }

            return response;
        }

        /// <summary>
        /// Runs on a background thread started by RunningTaskDataCheck.Start. The result is created
        /// without Data; SearchPayrollDatabaseDataCheck creates the list inside the query scope.
        /// </summary>
        public IResult<List<DataCheckResponseDTO>> PerformDataCheckSearch(DateTime date, System.Threading.CancellationTokenSource CancellationToken, ICollection<StandardRequestDTO> employees)
        {
            var response = new Result<List<DataCheckResponseDTO>>();

            Transaction.Query(response.Validation, scope =>
            {
                SearchPayrollDatabaseDataCheck(date, response, CancellationToken, employees);
            });

            return response;
        }

        /// <summary>
        /// The document counterpart of PerformDataCheckSearch, started by StartFileSearch; it has
        /// the same shape and leaves the file checks to SearchPayrollDocumentsDataCheck.
        /// </summary>
        public IResult<List<DataCheckResponseDTO>> PerformDocumentSearch(DateTime date, System.Threading.CancellationTokenSource CancellationToken, ICollection<StandardRequestDTO> employees)
        {
            var response = new Result<List<DataCheckResponseDTO>>();

            Transaction.Query(response.Validation, scope =>
            {
                SearchPayrollDocumentsDataCheck(date, response, CancellationToken, employees);
            });

            return response;
        }

        /// <summary>
        /// Flags an employee when any file under that employee's documents folder, searched through
        /// all subfolders, was last written before the threshold date. At most one result is added
        /// per employee, and an employee whose folder does not exist produces nothing.
        /// </summary>
        private void SearchPayrollDocumentsDataCheck(DateTime date, IResult<List<DataCheckResponseDTO>> response, System.Threading.CancellationTokenSource CancellationToken, ICollection<StandardRequestDTO> employees)
        {
            // With no result object there is nowhere to write, so nothing is searched.
            if (response == null)
                return;

            // PerformDocumentSearch passes a result without Data, so the list is created here.
            if (response.Data == null)
                response.Data = new List<DataCheckResponseDTO>();

            foreach (var employee in employees)
            {
                // Cancellation is tested once per employee, before the folder scan; a scan already
                // started finishes, and later employees are passed over without work.
                if (!CancellationToken.IsCancellationRequested)
                {
                    // DocumentsPath is given the employee reference and returns the folder that is
                    // scanned.
                    var path = DocumentsPath(employee.Reference);
                    if (System.IO.Directory.Exists(path))
                    {
                        // GetFiles collects every file path before the loop begins, so a large
                        // folder is fully listed even when its first file already meets the test.
                        var files = System.IO.Directory.GetFiles(path, "*.*", System.IO.SearchOption.AllDirectories);
                        for (var count = 0; count < files.Length; ++count)
                        {
                            var info = new System.IO.FileInfo(files[count]);
                            // LastWriteTime is local time and is compared directly with date; with
                            // a threshold of 1 March, a file last written on 28 February is
                            // flagged and one written on 1 March is not.
                            if (info.LastWriteTime < date)
                            {
                                response.Data.Add(
                                        new DataCheckResponseDTO
                                        {
                                            Reference = employee.Reference,
                                            Details = "There are documents for this employee that have not been updated since the threshold date",
                                            RecordType = "Employee Documents"
                                        }
                                    );
                                // One old file is enough, so the scan stops here and the employee
                                // gets a single result however many old files exist.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the database part of the check from a fixed sequence of sections: leave dates,
        /// processing history, statutory pay records, appraisals, disciplinary records and job
        /// history. Each section tests the token before it starts, so cancellation skips the
        /// remaining sections but does not interrupt one already running.
        /// </summary>
        private void SearchPayrollDatabaseDataCheck(DateTime date, IResult<List<DataCheckResponseDTO>> response, System.Threading.CancellationTokenSource CancellationToken, ICollection<StandardRequestDTO> employees)
        {
            if (response == null)
                return;

            // As in the document search, the list is created here because PerformDataCheckSearch
            // leaves Data unset.
            if (response.Data == null)
                response.Data = new List<DataCheckResponseDTO>();

            //emploee
            if (!CancellationToken.IsCancellationRequested)
            {
                // SearchDate passes the threshold to the proxy query and adds one result per
                // returned record, with that record's reference and the given type and message;
                // which records count is decided inside the proxy query.
                SearchDate(
                        adate => GDPRDataProxy.EmployeeLeaveDate(adate),
                        date, response.Data, "Employee Record", "Employee is no longer employed", e => e.TypedUID.Reference);
            }

            //update history
            if (!CancellationToken.IsCancellationRequested)
            {
                // All update histories are loaded once and then filtered per employee in memory,
                // so the work grows with the number of employees times the number of history rows.
                var histories = GDPRDataProxy.AllUpdateHistories();
                foreach (var employee in employees)
                {
                    // OrderBy ascending followed by FirstOrDefault picks the row with the earliest
                    // ProcessDate; with rows dated 2019 and 2023 and a 2021 threshold, the 2019
                    // row is taken and the employee is flagged below.
                    var latest = histories.Where(uh => uh.Reference == employee.Reference).OrderBy(x => x.ProcessDate).FirstOrDefault();
                    if (latest == null)
                    {
                        var anEmployee = GDPRDataProxy.GetEmployee(employee.Reference);
                        // An employee with no history is flagged only when the employee is found,
                        // has a work start date, and that date falls before the threshold; someone
                        // who started after the threshold is not reported.
                        if ((anEmployee != null) && (anEmployee.WorkStartDate != null) && ((DateTime)anEmployee.WorkStartDate < date))
                        {
                            response.Data.Add(
                                new DataCheckResponseDTO
                                {
                                    Reference = employee.Reference,
                                    Details = "Employee has no processing history",
                                    RecordType = "Update Status"
                                });
                        }
                    }
                    else
                    {
                        // A row dated exactly on the threshold is not flagged, since the test is
                        // strictly less than.
                        if (latest.ProcessDate < date)
                        {
                            response.Data.Add(
                                new DataCheckResponseDTO
                                {
                                    Reference = employee.Reference,
                                    Details = "Employee has processing history prior to the threshold date",
                                    RecordType = "Update Status"
                                });
                        }
                    }
                }
            }

            //employee statutory
            if (!CancellationToken.IsCancellationRequested)
            {
                // Statutory pay is checked with a pair of queries for each of SMP, SAP, SPP and
                // SPP(A), each query passing its own message; every record returned adds one
                // result under the Employee Statutory type.
                SearchDate(
                        adate => GDPRDataProxy.ReturnedToWorkDateSMP(adate),
                        date, response.Data, "Employee Statutory",
                        "Employee’s SMP record is prior to the threshold date", e => e.TypedUID.Reference);
            }
            if (!CancellationToken.IsCancellationRequested)
            {
                SearchDate(
                        adate => GDPRDataProxy.EndedWorkDateSMP(adate),
                        date, response.Data, "Employee Statutory",
                        "Employee’s SMP record has no return to work date", e => e.TypedUID.Reference);
            }
            if (!CancellationToken.IsCancellationRequested)
            {
                SearchDate(
                        adate => GDPRDataProxy.ReturnedToWorkDateSAP(adate),
                        date, response.Data, "Employee Statutory",
                        "Employee’s SAP record is prior to the threshold date", e => e.TypedUID.Reference);
            }
            if (!CancellationToken.IsCancellationRequested)
            {
                SearchDate(
                        adate => GDPRDataProxy.EndedWorkDateSAP(adate),
                        date, response.Data, "Employee Statutory",
                        "Employee’s SAP record has no return to work date", e => e.TypedUID.Reference);
            }
            if (!CancellationToken.IsCancellationRequested)
            {
                SearchDate(
                        adate => GDPRDataProxy.ReturnedToWorkDateSPP(adate),
                        date, response.Data, "Employee Statutory",
                        "Employee’s SPP record is prior to the threshold date", e => e.TypedUID.Reference);
            }
            if (!CancellationToken.IsCancellationRequested)
            {
                SearchDate(
                        adate => GDPRDataProxy.EndedWorkDateSPP(adate),
                        date, response.Data, "Employee Statutory",
                        "Employee’s SPP record has no return to work date", e => e.TypedUID.Reference);
            }
            if (!CancellationToken.IsCancellationRequested)
            {
                SearchDate(
                        adate => GDPRDataProxy.ReturnedToWorkDateSPPA(adate),
                        date, response.Data, "Employee Statutory",
                        "Employee’s SPP(A) record is prior to the threshold date", e => e.TypedUID.Reference);
            }
            if (!CancellationToken.IsCancellationRequested)
            {
                SearchDate(
                        adate => GDPRDataProxy.EndedWorkDateSPPA(adate),
                        date, response.Data, "Employee Statutory",
                        "Employee’s SPP(A) record has no return to work date", e => e.TypedUID.Reference);
            }

            //employee appraisal
            if (!CancellationToken.IsCancellationRequested)
            {
                // Appraisal, disciplinary and job history each take a single query; an employee
                // with several returned records gets one result per record.
                SearchDate(
                        adate => GDPRDataProxy.DateOfAppraisal(adate),
                        date, response.Data, "Employee Appraisal",
                        "Employee’s appraisal record is prior to the threshold date", e => e.TypedUID.Reference);
            }

            //employee disciplinary
            if (!CancellationToken.IsCancellationRequested)
            {
                SearchDate(
                        adate => GDPRDataProxy.DisciplinaryEndDate(adate),
                        date, response.Data, "Employee Disciplinary",
                        "Employee’s disciplinary record is prior to the threshold date", e => e.TypedUID.Reference);
            }

            //employee job history
            if (!CancellationToken.IsCancellationRequested)
            {
                SearchDate(
                        adate => GDPRDataProxy.JobHistoryEndDate(adate),
                        date, response.Data, "Employee Job History",
                        "Employee’s job history record is prior to the threshold date", e => e.TypedUID.Reference);
            }
        }

        /// <summary>
        /// Reads the employee number in front of the first slash of a history reference:
        /// 123/01022020 gives 123. Empty text, text without a slash, or a non-numeric first part
        /// gives null, which every caller here replaces with 0.
        /// </summary>
        private int? GetEmployeeReferenceFromHistoryReference(string historyReference)
        {
            if (String.IsNullOrEmpty(historyReference) || !historyReference.Contains("/"))
            {
                return null;
            }
            var items = historyReference.Split('/');
            int employeeRef;
            // TryParse rejects a first part such as 12a, so null is returned for it instead of an
            // exception.
            var result = int.TryParse(items[0], out employeeRef);
            return result ? (int?)employeeRef : null;
        }
        
        /// <summary>
        /// Reads the period start date from the part after the first slash: 123/01022020 gives 1
        /// February 2020. Only the second part is read, so any later parts are ignored.
        /// </summary>
        private DateTime? GetStartDateFromHistoryReference(string historyReference)
        {
            if (String.IsNullOrEmpty(historyReference) || !historyReference.Contains("/"))
            {
                return null;
            }
            var items = historyReference.Split('/');
            var stringDate = items[1];
            // The format is fixed and parsed with the invariant culture, so the date text must
            // follow day, month, year order whatever the machine's culture is.
            const string format = "ddMMyyyy";
            var provider = System.Globalization.CultureInfo.InvariantCulture;
            DateTime historyStart;
            try
            {
                // ParseExact throws FormatException on text that does not fit the format, such as
                // the empty second part of 123/, and the catch below turns that into null.
                historyStart = DateTime.ParseExact(stringDate, format, provider);
                // A date equal to DateTime.MinValue, which 01010001 parses to, is treated as no
                // date and returns null.
                return historyStart > DateTime.MinValue ? (DateTime?)historyStart : null;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Runs every term in the results dictionary through the company record and then a fixed
        /// series of proxy searches, appending matches to that term's list. The token is tested
        /// before each area, so after cancellation the remaining areas and terms are skipped while
        /// a query already running completes.
        /// </summary>
        private void SearchPayrollDatabase(AdHocRequestDTO request, IResult<AdHocResponseDTO> response, System.Threading.CancellationTokenSource CancellationToken)
        {
            if ((request == null) || (response == null))
                return;

            // A missing Data or Results is replaced with an empty one; with an empty dictionary
            // the loop below finds no terms and nothing is searched.
            if (response.Data == null)
                response.Data = new AdHocResponseDTO();

            if (response.Data.Results == null)
                response.Data.Results = new Dictionary<string, IList<AdHocResponseResultDTO>>();

            // Only the lists held as values change in this loop, never the dictionary's keys, so
            // adding results while enumerating the dictionary is allowed.
            foreach (var searchPair in response.Data.Results)
            {
                var searchTerm = searchPair.Key;
                var searchResults = searchPair.Value;

                //Company
                if (!CancellationToken.IsCancellationRequested)
                {
                    // The company is matched separately by SearchCompany, because it is one record
                    // read directly rather than a list returned by a text query.
                    SearchCompany(searchTerm, searchResults);
                }

                //Employee
                if (!CancellationToken.IsCancellationRequested)
                {
                    // From here on each area passes a proxy query and a label builder to Search;
                    // the label is built per matching property, so a record matching in two
                    // properties gives two results with the same Area. For employee 42 this label
                    // reads Employee Record 42.
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployees(searchText),
                            searchTerm, searchResults, e => String.Format("Employee Record {0}", e.TypedUID.Reference.ToString())
                        );
                }

                //EmployeeHistory
                if (!CancellationToken.IsCancellationRequested)
                {
                    // History rows carry a combined reference that the label splits: 123/01022020
                    // gives Employee 123 Period Start followed by the short date, and an
                    // unreadable reference gives employee 0 with an empty date.
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeeHistory(searchText),
                            searchTerm, searchResults, e => string.Format("Employee {0} Period Start {1}", GetEmployeeReferenceFromHistoryReference(e.TypedUID.HistoryRef.ToString()) ?? 0, GetStartDateFromHistoryReference(e.TypedUID.HistoryRef.ToString())?.ToShortDateString())
                        );
                }

                //PaymentsBankAccount
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocBankAccounts(searchText),
                            searchTerm, searchResults, e => String.Format("Salary Payments Bank Account {0}", e.TypedUID.CreditorID.ToString())
                        );
                }

                //AutoEnrolmentSettings
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocAutoEnrolmentSettings(searchText),
                            searchTerm, searchResults, e => "Auto Enrolments Settings"
                        );
                }
                
                //PaymentsBatchReference
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocBatchReferences(searchText),
                            searchTerm, searchResults, e => String.Format("Salary Payments Batch Payment {0}", e.TypedUID.ID.ToString())
                        );
                }

                //PaymentsCreditor
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocCreditor(searchText),
                            searchTerm, searchResults, e => String.Format("Salary Payments Creditor {0}", e.TypedUID.UUID.ToString())
                        );
                }

                //PaymentsTags
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocTags(searchText),
                            searchTerm, searchResults, e => String.Format("Salary Payments Transaction {0}", e.TypedUID.ID.ToString())
                        );
                }

                //PaymentsTransaction
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocTransaction(searchText),
                            searchTerm, searchResults, e => String.Format("Salary Payments Transaction {0}", e.TypedUID.CreditorID.ToString())
                        );
                }

                //AbsenceHistory
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocAbsenceHistory(searchText),
                            searchTerm,   searchResults, e => String.Format("Employee {0} Absence Started {1} Absence: {2}",  e.TypedUID.Reference.ToString(),  e.TypedUID.AbsenceStartDate.ToShortDateString(),  e.AbsenceType.Description())
                        );
                }

                //AttachmentsHistory
                if (!CancellationToken.IsCancellationRequested)
                {
                    // The attachment history label combines the employee number read from the
                    // history reference, the process date, and the description of the attachment
                    // type reached by casting AttachReference to AttachmentTypeIdentifier.
                    Search(
                        searchText => GDPRDataProxy.AdHocAttachmentHistory(searchText),
                        searchTerm,  searchResults, 
                        e => String.Format("Employee {0} Updated {1} Attachment: {2}", GetEmployeeReferenceFromHistoryReference(e.TypedUID.HistoryRef.ToString()) ?? 0, e.ProcessDate.ToShortDateString(), ((AttachmentTypeIdentifier)e.AttachReference).Type.Description())
                    );
                }

                //BasicEmployment
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocUserNames(searchText),
                            searchTerm, searchResults, e => String.Format("User {0}", e.TypedUID.Reference.ToString())
                        );
                }

                if (!CancellationToken.IsCancellationRequested)
                {

                    // String.Format with no arguments returns its text unchanged, so this label is
                    // fixed too.
                    Search(
                            searchText => GDPRDataProxy.AdHocPostStagingDateDetails(searchText),
                            searchTerm, searchResults, e => String.Format("AE Details")
                        );
                }

                if (!CancellationToken.IsCancellationRequested)
                {

                    Search(
                            searchText => GDPRDataProxy.AdHocPVEExceptions(searchText),
                            searchTerm, searchResults, e => String.Format("PVE Exception {0}", e.TypedUID.Instance)
                        );
                }

                //PensionHistory
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocPensionHistory(searchText),
                            searchTerm, 
                            searchResults, e => String.Format("Employee {0} Updated {1} Pension Scheme {2}", GetEmployeeReferenceFromHistoryReference(e.TypedUID.HistoryRef.ToString()) ?? 0, e.ProcessDate.ToShortDateString(), e.TypedUID.SchemeRef.ToString())
                        );
                }

                //PayrollTasks
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocPayrollTasks(searchText),
                            searchTerm, searchResults, e => String.Format("Reminder {0}", e.DueDate.Value.ToShortDateString())
                        );
                }

                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocAttachmentTypes(searchText),
                            searchTerm, 
                            searchResults, e => String.Format("Attachment {0}", e.TypedUID.Type.ToString())
                        );
                }

                //PaymentHistory
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocPaymentHistories(searchText),
                            searchTerm, 
                            searchResults, e => String.Format("Employee {0} Updated {1} Payment {2}", GetEmployeeReferenceFromHistoryReference(e.TypedUID.HistoryRef.ToString()) ?? 0, e.ProcessDate.ToShortDateString(), e.TypedUID.PaymentReference.ToString())
                        );
                }

                //PaymentType
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocPaymentTypes(searchText),
                            searchTerm, 
                            searchResults, e => String.Format("Payment {0}", e.TypedUID.PaymentReference.ToString())
                        );
                }

                //P38AEmployees
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocP38AEmployees(searchText),
                            searchTerm, searchResults, e => String.Format("P38A Employees {0}", e.TypedUID.Reference.ToString())
                        );
                }

                //P32Payments
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocP32Payments(searchText),
                            searchTerm, searchResults, e => String.Format("HMRC Bank Account")
                        );
                }

                //PensionScheme
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocPensionSchemes(searchText),
                            searchTerm, searchResults, e => String.Format("Pension Scheme {0}", e.TypedUID.PensionReference.ToString())
                        );
                }

                //CompanyBankAccount
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocCompanyBankAccount(searchText),
                            searchTerm, searchResults, e => String.Format("Company Bank Details")
                        );
                }

                //NationalHoliday
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocNationalHolidays(searchText),
                            searchTerm, searchResults, e => String.Format("National Holiday {0}", e.TypedUID.HolidayDate.ToShortDateString())
                        );
                }

                //NominalLink
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocNominalLink(searchText),
                            searchTerm, searchResults, e => String.Format("Nominal Posting {0}", e.TypedUID.TranDate.ToShortDateString())
                        );
                }

                //LoanType
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocLoanType(searchText),
                            searchTerm, searchResults, e => String.Format("Loan {0}", e.TypedUID.Reference.ToString())
                        );
                }

                //LoanHistory
                if (!CancellationToken.IsCancellationRequested)
                {
                    // ProcessDate is read with ?., so a row without a date still gets a label,
                    // with an empty date part.
                    Search(
                            searchText => GDPRDataProxy.AdHocLoanHistory(searchText),
                            searchTerm, searchResults, e => String.Format("Employee {0}  Updated {1} Loan {2}", GetEmployeeReferenceFromHistoryReference(e.TypedUID.HistoryRef.ToString()) ?? 0, e.ProcessDate?.ToShortDateString(), ((LoanTypeIdentifier)e.Loan).Reference.ToString())
                        );
                }

                //MailItems
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocMailItems(searchText),
                            searchTerm, searchResults, e => String.Format("HMRC Mailbox Item {0}", e.TypedUID.MailItemID.ToString())
                        );
                }

                //ContactAddress
                if (!CancellationToken.IsCancellationRequested)
                {

                    Search(
                            searchText => GDPRDataProxy.AdHocContactAddresses(searchText),
                            searchTerm, searchResults, e => String.Format("HMRC Contact Details")
                        );
                }

                //CostCentre
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocCostCentre(searchText),
                            searchTerm, searchResults, e => String.Format("Cost Centre {0}", e.TypedUID.Reference.ToString())
                        );
                }

                //HolidayScheme
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocHolidaySchemes(searchText),
                            searchTerm, searchResults, e => String.Format("Holiday Scheme {0}", e.TypedUID.HolReference.ToString())
                        );
                }

                //EmployerAENotice
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployerAENotice(searchText),
                            searchTerm, searchResults, e => String.Format("Employer AE Notice Reference {0}", e.Reference.ToString())
                        );
                }

                //EmployeeBankAccount
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeeBankAccount(searchText),
                            searchTerm, searchResults, e => String.Format("Employee {0} Bank Account", e.TypedUID.Reference.ToString())
                        );
                }

                //Forecast
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocForecast(searchText),
                            searchTerm, searchResults, e => String.Format("Forecast Department CC Reference {0}", e.TypedUID.DeptCCRef)
                        );
                }

                //EmployeePersonalCars
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeePersonalCars(searchText),
                            searchTerm, searchResults, e => String.Format("Employee {0} Personal Car Details", e.TypedUID.Reference.ToString())
                        );
                }

                //EmployeeStatutory
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeeStatutory(searchText),
                            searchTerm, searchResults, e => String.Format("Employee {0} ShPP Details", e.TypedUID.Reference.ToString())
                        );
                }

                //PensionType
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocPensionTypes(searchText),
                            searchTerm, searchResults, e => String.Format("Pension Scheme {0}", e.TypedUID.PensionType.ToString())
                        );
                }

                //EmployeeJobHistory
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeeJobHistory(searchText),
                            searchTerm, searchResults, e => String.Format("Employee {0} Job History {1}", e.TypedUID.Reference.ToString(), e.TypedUID.Instance)
                        );
                }

                //EmployeeGARRADEXPensionInfo
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeeGARRADEXPensionInfo(searchText),
                            searchTerm, searchResults, e => String.Format("Employee GARRADEX Pension Information Reference {0}", e.TypedUID.Reference.ToString())
                        );
                }

                //CustomReport
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocCustomReport(searchText),
                            searchTerm, searchResults, e => String.Format("Custom Report Setting {0}", e.TypedUID.Reference.ToString())
                        );
                }

                //DeductionHistory
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocDeductionHistory(searchText),
                            searchTerm,       
                            searchResults, e => String.Format("Employee {0} Updated {1} Deduction {2}", GetEmployeeReferenceFromHistoryReference(e.TypedUID.HistoryRef.ToString()) ?? 0, e.ProcessDate.ToShortDateString(), e.TypedUID.DeductionReference.ToString())
                        );
                }

                //DeductionType
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocDeductionType(searchText),
                            searchTerm, searchResults, e => String.Format("Deduction {0}", e.TypedUID.DednReference.ToString())
                        );
                }

                //DeptCc
                if (!CancellationToken.IsCancellationRequested)
                {

                    Search(
                            searchText => GDPRDataProxy.AdHocDepartment(searchText),
                            searchTerm, searchResults, e => String.Format("Department {0}", e.TypedUID.Reference.ToString())
                        );
                }

                //EmployeeAppraisal
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeeAppraisal(searchText),
                            searchTerm, searchResults, e => String.Format("Employee {0} Appraisal Record {1}", e.TypedUID.Reference.ToString(), e.TypedUID.Instance)
                        );
                }

                //EmployeeAttachment
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeeAttachment(searchText),
                            searchTerm, 
                            searchResults, e => String.Format("Employee {0} Attachment: {1}", e.TypedUID.Reference.ToString(), e.TypedUID.Type.Description())
                        );
                }

                //EmployeePension
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeePension(searchText),
                            searchTerm, 
                            searchResults, e => String.Format("Employee {0} Pension Scheme {1}", e.TypedUID.EmployeeReference.ToString(),  e.TypedUID.SchemeReference.ToString())
                        );
                }

                //PeriodExtract
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocCriteriaQueries(searchText),
                            searchTerm, searchResults, e => String.Format("Criteria Query Key {0}", e.TypedUID.PrimaryKey.ToString())
                        );
                }

                //EmployeeDisciplinary
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeeDisciplinary(searchText),
                            searchTerm, searchResults, e => String.Format("Employee {0} Disciplinary {1}", e.TypedUID.Reference.ToString(), e.TypedUID.Instance)
                        );
                }

                //SubmissionSettings
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocSubmissionSettings(searchText),
                            searchTerm, searchResults, e => String.Format("Submission Settings")
                        );
                }

                //EmployeeGroup
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeeGroup(searchText),
                            searchTerm, searchResults, e => String.Format("Employee Group {0}", e.TypedUID.ID)
                        );
                }

                //EmployeeDocumentHosting
                if (!CancellationToken.IsCancellationRequested)
                {
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeeDocumentHosting(searchText),
                            searchTerm, searchResults, e => String.Format("Employee Documents")
                        );
                }

                //EmployeeCarDetails
                if (!CancellationToken.IsCancellationRequested)
                {
                    // The car label shows the registration taken from the record itself rather
                    // than from its key.
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeeCarDetails(searchText),
                            searchTerm, 
                            searchResults, e => String.Format("Employee {0} Company Car: {1}", e.TypedUID.Reference.ToString(), e.Registration)
                        );
                }

                //EmployeeCarMileage
                if (!CancellationToken.IsCancellationRequested)
                {
                    // Adding the mileage date keeps labels for separate mileage rows of the same
                    // car distinct.
                    Search(
                            searchText => GDPRDataProxy.AdHocEmployeeCarMileage(searchText),
                            searchTerm,
                            searchResults, e => String.Format("Employee {0} Company Car: {1} Mileage: {2}", e.TypedUID.Reference.ToString(), e.Registration, e.TypedUID.MileageDate.ToShortDateString())
                        );
                }
            }
        }

        /// <summary>
        /// These task lists are static, so tasks started by one service instance can be found,
        /// cancelled or finished through any other instance. The lists are plain List instances,
        /// each locked on itself wherever it is read or changed.
        /// </summary>
        private static IList<RunningTask> _adHocRequestTasks = new List<RunningTask>();
        /// <summary>
        /// Holds both the database task and the document task of each data-check start;
        /// FinishDataCheckSearch and CancelDataCheckSearch empty it whole.
        /// </summary>
        private static IList<RunningTaskDataCheck> _dataCheckTasks = new List<RunningTaskDataCheck>();

        /// <summary>
        /// Tracks one background retention check: its id, its cancellation source, its state and
        /// its result. State goes to Running before the task starts and to Complete only after
        /// Response is set. An Complete state therefore means Response can be read.
        /// </summary>
        internal class RunningTaskDataCheck
        {
            internal Guid Id { get; set; }

            internal System.Threading.Tasks.Task Task { get; private set; }

            internal System.Threading.CancellationTokenSource CancellationToken { get; private set; }

            /// <summary>
            /// Only Running and Complete are ever stored here; the Cancelled state returned by
            /// CancelDataCheckSearch is never written to a tracker.
            /// </summary>
            internal DataCheckTaskState State { get; private set; }

            /// <summary>
            /// Written on the background thread just before State becomes Complete, and read by
            /// FinishDataCheckSearch on the caller's thread.
            /// </summary>
            internal IResult<List<DataCheckResponseDTO>> Response { get; set; }

            /// <summary>
            /// Creates the tracker, builds a task whose body runs PerformDataCheckSearch with this
            /// tracker's token and then marks it Complete, and starts that task before returning.
            /// </summary>
            internal static RunningTaskDataCheck Start(GDPRAppService service, DateTime date, ICollection<StandardRequestDTO> employees)
            {
                var runningTask = new RunningTaskDataCheck();
                // Each tracker gets its own token source, so cancelling one task does not signal
                // another.
                runningTask.CancellationToken = new System.Threading.CancellationTokenSource();
                runningTask.Id = Guid.NewGuid();
                // Passing the token to the Task constructor means that if it is cancelled before
                // the body begins, the body never runs, so State stays Running and Response stays
                // null.
                var task = new System.Threading.Tasks.Task(() =>
                {
                    runningTask.Response = service.PerformDataCheckSearch(date, runningTask.CancellationToken, employees);
                    runningTask.State = DataCheckTaskState.Complete;
                }, runningTask.CancellationToken.Token);

                // Running is set before Start, so a caller that checks right away never sees
                // the default state.
                runningTask.State = DataCheckTaskState.Running;
                // Start schedules the body on the current task scheduler and returns at once; the
                // body runs later on another thread.
                task.Start();
                                
                return runningTask;
            }

            /// <summary>
            /// Same as Start except that the body runs PerformDocumentSearch, so the document check
            /// runs on its own thread alongside the database check.
            /// </summary>
            internal static RunningTaskDataCheck StartFileSearch(GDPRAppService service, DateTime date, ICollection<StandardRequestDTO> employees)
            {
                var runningTask = new RunningTaskDataCheck();
                runningTask.CancellationToken = new System.Threading.CancellationTokenSource();
                runningTask.Id = Guid.NewGuid();
                var task = new System.Threading.Tasks.Task(() =>
                {
                    runningTask.Response = service.PerformDocumentSearch(date, runningTask.CancellationToken, employees);
                    runningTask.State = DataCheckTaskState.Complete;
                }, runningTask.CancellationToken.Token);

                runningTask.State = DataCheckTaskState.Running;
                task.Start();

                return runningTask;
            }
        }

        /// <summary>
        /// Tracks one background ad hoc search. Its state rules match RunningTaskDataCheck:
        /// Running before start, Complete after Response is set.
        /// </summary>
        internal class RunningTask
        {
            internal Guid Id { get; set; }

            internal System.Threading.Tasks.Task Task { get; private set; }
            
            internal System.Threading.CancellationTokenSource CancellationToken { get; private set; }

            /// <summary>
            /// Only ever set to Running by Start and to Complete by the task body; Cancelled is
            /// reported by CancelAdHocRequestSearch without being stored here.
            /// </summary>
            internal AdHocRequestTaskState State { get; private set; }

            internal IResult<AdHocResponseDTO> Response { get; set; }

            /// <summary>
            /// Creates the tracker and starts a task that runs PerformAdHocRequestSearch with this
            /// tracker's token; as with the data-check trackers, a search cancelled before its body
            /// begins never sets Response.
            /// </summary>
            internal static RunningTask Start(GDPRAppService service, AdHocRequestDTO request)
            {
                var runningTask = new RunningTask();
                runningTask.CancellationToken = new System.Threading.CancellationTokenSource();
                runningTask.Id = Guid.NewGuid();
                var task = new System.Threading.Tasks.Task(() =>
                {
                    runningTask.Response = service.PerformAdHocRequestSearch(request, runningTask.CancellationToken);
                    runningTask.State = AdHocRequestTaskState.Complete;
                }, runningTask.CancellationToken.Token);

                runningTask.State = AdHocRequestTaskState.Running;
                task.Start();

                return runningTask;
            }
        }

        /// <summary>
        /// Matches one term against every searchable property of the company record. Unlike Search,
        /// it ignores each property's check type and always tests whether the value contains the
        /// term; the Area is always Company.
        /// </summary>
        private void SearchCompany(string searchTerm, IList<AdHocResponseResultDTO> searchResults)
        {
            // The term is lower-cased once with invariant rules and each value is lower-cased the
            // same way, so SMITH matches smith.
            var normalisedText = searchTerm.ToLowerInvariant();
            var properties = GetProperties(typeof(Company));
            // The company is read again for every term, since this runs once per search term.
            var company = GDPRDataProxy.GetCompany();
            foreach (var property in properties)
            {
                // GetValue reads the property from the company record; a null value is skipped
                // rather than compared.
                var result = property.Property.GetValue(company, null);
                if (result != null)
                {
                    // ToString gives the text that is matched, so a date or number is compared in
                    // its default string form.
                    if (result.ToString().ToLowerInvariant().Contains(normalisedText))
                    {
                        searchResults.Add(new AdHocResponseResultDTO
                        {
                            ActualResult = result.ToString(),
                            Column = property.DisplayName,
                            Area = "Company"
                        });
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs one date-threshold query and adds a DataCheckResponseDTO for each record it
        /// returns, using descriptorValue for the reference together with the given record type and
        /// details. A null or empty query result adds nothing.
        /// </summary>
        private void SearchDate<T>(Func<DateTime, ICollection<T>> searchDate, DateTime date , List<DataCheckResponseDTO> searchResults, string recordType, string details, Func<T, int> descriptorValue)
        {
            var response = searchDate(date);
            if ((response != null) && response.Any())
            {
                foreach (var item in response)
                {
                    searchResults.Add(new DataCheckResponseDTO()
                    {
                        Reference = descriptorValue(item),
                        Details = details,
                        RecordType = recordType
                });
                }
            }
        }

        /// <summary>
        /// Runs one record search for a term and reports each property marked for search whose
        /// value matches. Equals needs an exact match ignoring case. SpecialFullName matches exactly, or,
        /// when the term has exactly one space, matches values that start with the first word and
        /// end with the second. For example "john smith" matches "John A Smith". Any other check
        /// type matches when the value contains the term. Matching ignores case by comparing
        /// lower-case invariant forms. Types with no searchable properties report nothing.
        /// </summary>
        private void Search<T>(Func<string, ICollection<T>> search, string searchTerm, IList<AdHocResponseResultDTO> searchResults, Func<T, string> areaDescriptorValue)
        {
            // The proxy is queried first with the raw term; the checks below then test each
            // returned record's searchable properties again, so a record returned by the query but
            // matching in no searchable property adds nothing.
            var response = search(searchTerm);
            if ((response != null) && response.Any())
            {
                // Lower-casing happens only when the query returned records, so an empty result
                // costs nothing more.
                var normalisedText = searchTerm.ToLowerInvariant();
                // Property lists come from the cache keyed by T, so reflection runs once per
                // record type per service instance.
                var properties = GetProperties(typeof(T));
                foreach (var item in response)
                {
                    foreach (var property in properties)
                    {
                        var result = property.Property.GetValue(item, null);
                        if (result != null)
                        {
                            if (property.CheckType == CheckType.Equals)
                            {
                                // Equals requires the whole lower-cased value to equal the term:
                                // searching 42 finds a value of 42 but not 142.
                                if (result.ToString().ToLowerInvariant() == normalisedText)
                                {
                                    searchResults.Add(new AdHocResponseResultDTO
                                    {
                                        Column = property.DisplayName,
                                        ActualResult = result.ToString(),
                                        Area = areaDescriptorValue(item)
                                    });
                                }
                            }
                            else if (property.CheckType == CheckType.SpecialFullName)
                            {
                                var actualResult = result.ToString().ToLowerInvariant();
                                // An exact match is added here and the split test below is
                                // skipped, so one property never gives a record two results.
                                if (actualResult == normalisedText)
                                {
                                    searchResults.Add(new AdHocResponseResultDTO
                                    {
                                        Column = property.DisplayName,
                                        ActualResult = result.ToString(),
                                        Area = areaDescriptorValue(item)
                                    });
                                }
                                else
                                {
                                    // Splitting on a single space means a term with a double space
                                    // between words gives three parts and cannot match this way.
                                    // The tests are plain prefix and suffix checks, so johnny
                                    // blacksmith also matches john smith.
                                    var parts = normalisedText.Split(' ');
                                    if ((parts.Length == 2) && actualResult.StartsWith(parts[0]) && actualResult.EndsWith(parts[1]))
                                    {
                                        searchResults.Add(new AdHocResponseResultDTO
                                        {
                                            Column = property.DisplayName,
                                            ActualResult = result.ToString(),
                                            Area = areaDescriptorValue(item)
                                        });
                                    }
                                }
                            }
                            else
                            {
                                // Any other check type matches a substring, so searching 42 also
                                // finds 142 and 4200.
                                if (result.ToString().ToLowerInvariant().Contains(normalisedText))
                                {
                                    searchResults.Add(new AdHocResponseResultDTO
                                    {
                                        Column = property.DisplayName,
                                        ActualResult = result.ToString(),
                                        Area = areaDescriptorValue(item)
                                    });
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Holds one reflected property with the check type and display name taken from its
        /// IncludeInSearch attribute; when the attribute gives no display name, the property's own
        /// name is shown.
        /// </summary>
        private class SearchProperty
        {
            internal SearchProperty(PropertyInfo property)
            {
                Property = property;
                // The as cast leaves attribute null when the property carries no IncludeInSearch
                // attribute.
                var attribute = property.GetCustomAttribute(typeof(IncludeInSearchAttribute)) as IncludeInSearchAttribute;
                if (attribute != null)
                {
                    CheckType = attribute.CheckType;
                    if (!string.IsNullOrEmpty(attribute.DisplayName))
                    {
                        DisplayName = attribute.DisplayName;
                    }
                    else
                    {
                        DisplayName = property.Name;
                    }
                }
                else
                {
                    // Without the attribute CheckType keeps its default value; GetProperties only
                    // wraps properties that carry the attribute, so this branch is not reached
                    // from there.
                    DisplayName = property.Name;
                }
            }

            internal PropertyInfo Property { get; private set; }

            internal CheckType CheckType { get; private set; }

            /// <summary>
            /// Shown as the Column of each result, so it is the name a user sees for the matched
            /// field.
            /// </summary>
            internal string DisplayName { get; private set; }
        }

        /// <summary>
        /// Per-instance cache from record type to its searchable properties, filled on first use by
        /// GetProperties. Only types with at least one searchable property are stored.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Type, SearchProperty[]> _reportableProperties = new System.Collections.Generic.Dictionary<Type, SearchProperty[]>();

        /// <summary>
        /// Returns the cached SearchProperty array for a type, building it by reflection the first
        /// time. A type with no marked properties is never cached, so every call for it repeats the
        /// reflection and returns a new empty array.
        /// </summary>
        private SearchProperty[] GetProperties(Type type)
        {
            if (!_reportableProperties.ContainsKey(type))
            {
                // Keeps only public properties marked with IncludeInSearchAttribute, in the order
                // reflection returns them.
                var properties = type.GetProperties().Where(o => o.IsDefined(typeof(IncludeInSearchAttribute)));
                if (properties.Any())
                {
                    var arrayProps = new System.Collections.Generic.List<SearchProperty>();
                    foreach (var item in properties.ToArray())
                    {
                        arrayProps.Add(new SearchProperty(item));
                    }
                    // Reached only when the type is not yet cached, so within one call Add does
                    // not meet an existing key.
                    _reportableProperties.Add(type, arrayProps.ToArray());
                }
            }
            if (_reportableProperties.ContainsKey(type))
                return _reportableProperties[type];

            return new SearchProperty[0];
        }
    }
}
