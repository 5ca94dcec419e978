/*
 * Exposes HR, online-document and payslip/P60 export operations to a presentation layer, each by
 * opening a unit of work, building a MediatR request from its arguments plus values taken from the
 * session settings (company id, account info, current user, database and workgroup paths), sending
 * it, and translating the response or any exception into a Result with Succeeded, Messages and
 * optional Data. The upload methods chain several requests in order: gather upload data, create
 * the online records, then send the files, with later stages fed by earlier responses. The only
 * state shared across calls is the static setup status field, which two registration methods
 * change.
 */
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using QuaviTia.Payroll.Employees.HR.Application;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Application.Common;
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using Microsoft.Extensions.Options;
using System.IO;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    /// <summary>
    /// Most methods wrap the send in a try block and turn exceptions into a failed Result carrying
    /// the exception message; SetEmployeesToManageForOnlineDocumentsAsync and
    /// GetPayslipReportsAsync have no such block, so their exceptions reach the caller.
    /// </summary>
    public class ExportDocumentsController : IExportDocumentsController, IBaseController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;
        /// <summary>
        /// Read afresh inside each call, so a request carries the company id, user and paths
        /// current at the moment it is built rather than at construction.
        /// </summary>
        private readonly ISessionSettings _sessionSettings;
        /// <summary>
        /// Value is read only inside methods (portal hostname and download page size), never in the
        /// constructor.
        /// </summary>
        private readonly IOptions<IEmployeesHrOptions> _options;

        /// <summary>
        /// Defines if the company registration step has run on the database.
        /// </summary>
        private static HRSetupStatus _cakeSetupSettings = HRSetupStatus.COMPLETED_NOT_APPROVED;

        /// <summary>
        /// Stores the injected services as they are given; nothing here checks them for null.
        /// </summary>
        public ExportDocumentsController(IMapper mapper, IUnitOfWorkProvider unitOfWorkProvider, ISessionSettings sessionSettings, IOptions<IEmployeesHrOptions> options)
        {
            this._mapper = mapper;
            this._unitOfWorkProvider = unitOfWorkProvider;
            this._sessionSettings = sessionSettings;
            this._options = options;
        }

        /// <summary>
        /// Sends one registration command and reports its Succeeded and Messages; progress is
        /// handed straight into the command so the handler reports upload progress to the caller.
        /// </summary>
        public async Task<IResult> StartCompanyRegistrationAsync(CompanyRegistrationDTO registerCompanyDto, string authenticationToken,
            IProgress<(double percentage, double filesizeUploaded, string message)> progress)
        {
            // Each call opens its own unit of work and disposes it when the using block ends,
            // after the awaited send has completed.
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // Email, names, payroll version and the email-suppression flag come from the DTO,
                // while account info and company id come from the session.
                StartCompanyRegistrationRequest command = new StartCompanyRegistrationRequest(registerCompanyDto.suppressEmails, _sessionSettings.AccountInfo,
                    authenticationToken, _sessionSettings.CompanyId, registerCompanyDto.Email, registerCompanyDto.FirstName, registerCompanyDto.LastName,
                    registerCompanyDto.PayrollVersion, progress);

                try
                {
                    var response = await unitOfWork.Mediator.Send(command);

                    // Moves the static status forward only when it currently equals NOT_RUN; any
                    // other value is left untouched, and this runs whether or not
                    // response.Succeeded is true.
                    if (_cakeSetupSettings == HRSetupStatus.NOT_RUN)
                        _cakeSetupSettings = HRSetupStatus.RUN_NOT_APPROVE;

                    return new Result()
                    {
                        Succeeded = response.Succeeded,
                        Messages = response.Messages
                    };
                }
                catch (Exception ex)
                {
                    // A thrown exception becomes a failed result whose single message is the
                    // exception's own Message, not that of any inner exception.
                    return new Result()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { ex.Message }
                    };
                }
            }
        }

        /// <summary>
        /// The status returned to the caller comes from the response, not from the static setup
        /// field held in this class.
        /// </summary>
        public async Task<IResult<CompanyRegistrationSettingsDTO>> GetCompanyRegistrationSettingsAsync()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetCompanyRegistrationSettingsRequest();
                try
                {
                    var response = await unitOfWork.Mediator.Send(request);

                    return new Result<CompanyRegistrationSettingsDTO>()
                    {
                        Succeeded = response.Succeeded,
                        Messages = response.Messages,
                        Data = new CompanyRegistrationSettingsDTO()
                        {
                            HRSetupStatus = response.HRSetupStatus
                        }
                    };
                }
                catch (Exception ex)
                {
                    return new Result<CompanyRegistrationSettingsDTO>()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { ex.Message }
                    };
                }
            }

        }

        /// <summary>
        /// Builds the request with no arguments taken from the DTO parameter.
        /// </summary>
        public async Task<IResult> SetCompanyRegistrationSettingsAsync(CompanyRegistrationSettingsDTO companyRegistrationSettingsDTO)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                SetCompanyRegistrationSettingsRequest setCompanyRegistrationSettingsRequest = new SetCompanyRegistrationSettingsRequest();

                try
                {
                    var response = await unitOfWork.Mediator.Send(setCompanyRegistrationSettingsRequest);

                    // Set to COMPLETED_NOT_APPROVED as soon as Send returns, whatever
                    // response.Succeeded holds; if Send throws, the catch below runs instead and
                    // the field keeps its previous value.
                    _cakeSetupSettings = HRSetupStatus.COMPLETED_NOT_APPROVED;

                    return new Result()
                    {
                        Succeeded = response.Succeeded,
                        Messages = response.Messages
                    };
                }
                catch (Exception ex)
                {
                    return new Result()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { ex.Message }
                    };
                }
            }
        }

        /// <summary>
        /// Looks up access rights for the given users and rebuilds each domain entry as a DTO
        /// holding its id, user name and rights list.
        /// </summary>
        public async Task<IResult<ICollection<UserAccessRightsDTO>>> GetUserAccessRightsAsync(UserType type,
            IList<short> userIds, IList<AccessRightsType> accessRights)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetUserAccessRightsRequest(type, userIds, accessRights);

                try
                {
                    var response = await unitOfWork.Mediator.Send(request);

                    List<UserAccessRightsDTO> userAccessRightsDTO = new List<UserAccessRightsDTO>();

                    // Output keeps the order and count of response.UserAccessRights; a user with
                    // no rights still appears, with an empty AccessRights list.
                    foreach (Domain.UserAccessRights uar in response.UserAccessRights)
                    {
                        var userAccessRight = new UserAccessRightsDTO()
                        {
                            UserId = uar.Id,
                            UserName = uar.UserName,
                            AccessRights = new List<AccessRightsType>()
                        };

                        foreach (var accessRight in uar.AccessRights)
                        {
                            // Each stored short reference is cast to the AccessRightsType enum; C#
                            // performs the cast even when the number matches no named member, so
                            // such a value passes through unnamed rather than failing.
                            userAccessRight.AccessRights.Add((AccessRightsType)accessRight.AccessRightReference);
                        }

                        userAccessRightsDTO.Add(userAccessRight);
                    }

                    return new Result<ICollection<UserAccessRightsDTO>>()
                    {
                        Succeeded = response.Succeeded,
                        Messages = response.Messages,
                        Data = userAccessRightsDTO
                    };
                }
                catch (Exception ex)
                {
                    return new Result<ICollection<UserAccessRightsDTO>>()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { ex.Message },
                    };
                }
            }

        }

        /// <summary>
        /// Fetches HR users for the session company and maps them with AutoMapper into HRUserDTO
        /// items.
        /// </summary>
        public async Task<IResult<ICollection<HRUserDTO>>> GetHRUsersAsync(string authenticationToken)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetHRUsersRequest(_sessionSettings.CompanyId, authenticationToken);

                try
                {
                    var response = await unitOfWork.Mediator.Send(request);

                    return new Result<ICollection<HRUserDTO>>()
                    {
                        Succeeded = response.Succeeded,
                        Messages = response.Messages,
                        Data = _mapper.Map<ICollection<HRUserDTO>>(response.HRUsers)
                    };
                }
                catch (Exception e)
                {
                    return new Result<ICollection<HRUserDTO>>()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { e.Message }
                    };
                }

            }
        }

        /// <summary>
        /// Flattens per-user activate and deactivate lists into one request so all changes go to
        /// the handler in a single send.
        /// </summary>
        public async Task<IResult> SetUserAccessRightsAsync(ICollection<ApplyAccessRightsDTO> applyAccessRightsDTOs)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                try
                {
                    var request = new SetUserAccessRightsRequest();

                    // For example, one DTO with UserId 3, Activate holding two rights and
                    // Deactivate holding one adds two Activate entries and one Deactivate entry,
                    // all with UserReference 3 and each right cast to its short value.
                    foreach (var applyAccessRightsDTO in applyAccessRightsDTOs)
                    {
                        foreach (var activate in applyAccessRightsDTO.Activate)
                        {
                            request.Activate.Add(new AccessRights()
                            {
                                UserReference = applyAccessRightsDTO.UserId,
                                AccessRightReference = (short)activate
                            });
                        }

                        foreach (var deactivate in applyAccessRightsDTO.Deactivate)
                        {
                            request.Deactivate.Add(new AccessRights()
                            {
                                UserReference = applyAccessRightsDTO.UserId,
                                AccessRightReference = (short)deactivate
                            });
                        }
                    }

                    // The request is built inside the try block, so an exception while enumerating
                    // the DTOs also comes back as a failed result.
                    var response = await unitOfWork.Mediator.Send(request);

                    return new Result()
                    {
                        Succeeded = response.Succeeded,
                        Messages = response.Messages
                    };
                }
                catch (Exception ex)
                {
                    return new Result()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { ex.Message }
                    };
                }
            }

        }

        /// <summary>
        /// Only the email addresses of the DTOs are sent; on failure Data carries the response's
        /// FailedUsers, and on success Data is null.
        /// </summary>
        public async Task<IResult<ICollection<string>>> CreateHRUsersAsync(ICollection<HRUserDTO> hrUserDTOs, string authenticationToken)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // Built before the try block, so an exception from projecting hrUserDTOs (for
                // example a null collection) leaves this method instead of becoming a failed
                // result.
                var request = new CreateHRUsersRequest(hrUserDTOs.Select(x => x.EmailAddress).ToList(), _sessionSettings.CompanyId, authenticationToken);

                try
                {
                    var response = await unitOfWork.Mediator.Send(request);

                    if (response.Succeeded)
                    {
                        return new Result<ICollection<string>>()
                        {
                            Succeeded = response.Succeeded,
                            Messages = response.Messages,
                            Data = null
                        };
                    }

                    // This branch reports Succeeded as false explicitly rather than copying it
                    // from the response.
                    return new Result<ICollection<string>>()
                    {
                        Succeeded = false,
                        Messages = response.Messages,
                        Data = response.FailedUsers
                    };
                }
                catch (Exception ex)
                {
                    return new Result<ICollection<string>>()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { ex.Message },
                        Data = null
                    };
                }
            }

        }

        /// <summary>
        /// Deletes HR users by their UUIDs; on failure the response's FailedUsers are mapped back
        /// to HRUserDTO so the caller can see which users remained.
        /// </summary>
        public async Task<IResult<ICollection<HRUserDTO>>> DeleteHRUsersAsync(ICollection<HRUserDTO> hrUserDTOs, string authenticationToken)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // Each UUID string is parsed with new Guid before the try block, so a string Guid
                // cannot parse throws out of this method instead of producing a failed result.
                var request = new DeleteHRUsersRequest(hrUserDTOs.Select(x => new Guid(x.UUID)).ToList(), _sessionSettings.CompanyId, authenticationToken);

                try
                {
                    var response = await unitOfWork.Mediator.Send(request);

                    if (response.Succeeded)
                    {
                        return new Result<ICollection<HRUserDTO>>()
                        {
                            Succeeded = response.Succeeded,
                            Messages = response.Messages,
                            Data = null
                        };
                    }

                    return new Result<ICollection<HRUserDTO>>()
                    {
                        Succeeded = response.Succeeded,
                        Messages = response.Messages,
                        Data = _mapper.Map<ICollection<HRUserDTO>>(response.FailedUsers)
                    };
                }
                catch (Exception ex)
                {
                    return new Result<ICollection<HRUserDTO>>()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { ex.Message },
                        Data = null
                    };
                }

            }
        }

        /// <summary>
        /// Reads the employees listed for online documents and maps them to DTOs; a failure returns
        /// null Data.
        /// </summary>
        public async Task<IResult<ICollection<EmployeeToManageForOnlineDocumentsDTO>>> GetEmployeesToManageForOnlineDocumentsAsync()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetOnlineReportsEmployeesRequest();
                try
                {
                    var response = await unitOfWork.Mediator.Send(request);

                    return new Result<ICollection<EmployeeToManageForOnlineDocumentsDTO>>()
                    {
                        Succeeded = response.Succeeded,
                        Messages = response.Messages,
                        Data = _mapper.Map<ICollection<EmployeeToManageForOnlineDocumentsDTO>>(response.Employee)
                    };
                }
                catch (Exception ex)
                {
                    return new Result<ICollection<EmployeeToManageForOnlineDocumentsDTO>>()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { ex.Message },
                        Data = null
                    };
                }
            }
        }

        /// <summary>
        /// Maps the DTOs to OnlineReportsEmployee domain objects and sends them in one request.
        /// </summary>
        public async Task<IResult> SetEmployeesToManageForOnlineDocumentsAsync(IEnumerable<EmployeeToManageForOnlineDocumentsDTO> employeeDtos)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new SetOnlineReportsEmployeesRequest(_mapper.Map<ICollection<OnlineReportsEmployee>>(employeeDtos));
                // No try block surrounds this send, so a mapping or handler exception propagates
                // to the caller rather than becoming a failed Result.
                var response = await unitOfWork.Mediator.Send(request);

                return new Result()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages
                };
            }

        }

        /// <summary>
        /// Returns payslip summaries for the given employee references, mapped to DTOs; on
        /// exception Data is null.
        /// </summary>
        public async Task<IResult<ICollection<PayslipsSummaryDTO>>> GetPayslipsSummariesAsync(IReadOnlyCollection<int> employeeReferences)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetPayslipsSummariesRequest(employeeReferences);

                try
                {
                    var response = await unitOfWork.Mediator.Send(request);

                    return new Result<ICollection<PayslipsSummaryDTO>>
                    {
                        Succeeded = response.Succeeded,
                        Messages = response.Messages,
                        Data = _mapper.Map<ICollection<PayslipsSummaryDTO>>(response.Payslips)
                    };
                }
                catch (Exception ex)
                {
                    return new Result<ICollection<PayslipsSummaryDTO>>
                    {
                        Succeeded = false,
                        Messages = new List<string> { ex.Message },
                        Data = null
                    };
                }
            }
        }

        /// <summary>
        /// P60 summaries are requested for the given employee references and tax-year start.
        /// </summary>
        public async Task<IResult<ICollection<P60SummaryDTO>>> GetP60SummariesAsync(IReadOnlyCollection<int> employeeReferences, int startOfTaxYear)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetP60SummariesRequest(employeeReferences, startOfTaxYear);

                try
                {
                    var response = await unitOfWork.Mediator.Send(request);

                    return new Result<ICollection<P60SummaryDTO>>
                    {
                        Succeeded = response.Succeeded,
                        Messages = response.Messages,
                        Data = _mapper.Map<ICollection<P60SummaryDTO>>(response.P60s)
                    };
                }
                catch (Exception ex)
                {
                    // Unlike the other query methods, the failure path returns an empty list as
                    // Data instead of null.
                    return new Result<ICollection<P60SummaryDTO>>
                    {
                        Succeeded = false,
                        Messages = new List<string> { ex.Message },
                        Data = new List<P60SummaryDTO>()
                    };
                }
            }
        }

        /// <summary>
        /// Returns the HR employer portal URL built by the handler from the session company id and
        /// the configured hostname.
        /// </summary>
        public async Task<IResult<string>> GetHREmployerPortalURLAsync(string authenticationToken)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // Read outside the try block, so an exception while reading the options value is
                // not converted into a failed result.
                var hrHostname = _options.Value.HrHostname;
                var request = new GetHREmployerPortalURLRequest(_sessionSettings.CompanyId, hrHostname, authenticationToken);
                var result = new Result<string>();

                try
                {
                    var response = await unitOfWork.Mediator.Send(request);

                    // On success only Data is filled; Messages from a successful response are not
                    // copied to the result.
                    if (response.Succeeded)
                    {
                        result.Succeeded = true;
                        result.Data = response.HrUrl;
                    }
                    else
                    {
                        result.Succeeded = false;
                        result.Messages = response.Messages;
                        result.Data = null;
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    result.Succeeded = false;
                    result.Messages = new List<string>() { ex.Message };
                    result.Data = null;

                    return result;
                }
            }
        }

        /// <summary>
        /// Sends the given employees in one upload request and reports its Succeeded and Messages.
        /// </summary>
        public async Task<IResult> UploadEmployeeDataAsync(IReadOnlyCollection<int> employeeReferences, string authenticationToken, bool suppressEmails, bool suppressNotifications)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var result = new Result();
                try
                {
                    // The null-conditional operators let a missing options object or value pass
                    // null as the page size instead of throwing.
                    var request = new UploadEmployeesToWebServiceRequest(employeeReferences, authenticationToken, _options?.Value?.DownloadPageSize);
                    var response = await unitOfWork.Mediator.Send(request);

                    result.Succeeded = response.Succeeded;
                    result.Messages = response.Messages;
                }
                catch (Exception ex)
                {
                    result.Succeeded = false;
                    // The inner exception's message is preferred when one exists, so an error
                    // wrapped by another exception during the send is reported by its underlying
                    // text.
                    result.Messages = new List<string>() { ex.InnerException?.Message ?? ex.Message };
                }

                return result;
            }
        }

        /// <summary>
        /// Runs three stages in order: gather payslip data for the employees, create the online
        /// payslip records, then upload the payslip files using the states returned by the record
        /// stage.
        /// </summary>
        public async Task<IResult<IList<OnlinePayslip>>> UploadPayslipsAsync(IReadOnlyCollection<int> employeeReferences, ExportDocumentPublishStatus publishWhen,
            DateTime publishDate, string authenticationToken, bool suppressEmails, bool suppressNotifications, string reportLayoutPath)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var result = new Result<List<OnlinePayslip>>();

                try
                {
                    // The publish timing, publish date and notification flag are attached here, in
                    // the data stage, before the payslips are mapped to OnlinePayslip.
                    var uploadDataRequest = new GetPayslipUploadDataRequest(employeeReferences, suppressNotifications, publishWhen, publishDate);
                    var uploadDataResponse = await unitOfWork.Mediator.Send(uploadDataRequest);

                    // A failed data stage ends the call at once with its messages; later stages
                    // run only when this one succeeded.
                    if (uploadDataResponse.Succeeded == false)
                    {
                        result.Succeeded = uploadDataResponse.Succeeded;
                        result.Messages = uploadDataResponse.Messages;

                        return result;
                    }

                    var payslips = _mapper.Map<List<OnlinePayslip>>(uploadDataResponse.Payslips);

                    var uploadRequest = new UploadPayslipsRequest(payslips, authenticationToken);
                    var uploadResponse = await unitOfWork.Mediator.Send(uploadRequest);

                    // When record creation fails, its messages and its mapped payslips are stored
                    // in the result, and execution continues to the file stage.
                    if (uploadResponse.Succeeded == false)
                    {
                        result.Succeeded = uploadResponse.Succeeded;
                        result.Messages = uploadResponse.Messages;
                        result.Data = _mapper.Map<List<OnlinePayslip>>(uploadResponse.Payslips);
                    }

                    // A missing current user is passed as reference 0; KeepExportedReports is read
                    // through PayrollSettings.FromFile() each time this request is built; this
                    // method passes false for the flag that the historical upload passes as true.
                    var uploadFileRequest = new UploadPayslipFileRequest(uploadResponse.PayslipStates, authenticationToken, reportLayoutPath,
                        _sessionSettings.CompanyId, _sessionSettings.CurrentUser?.Reference ?? 0, _sessionSettings.DatabasePath, false, PayrollSettings.FromFile().KeepExportedReports);
                    var uploadFileResponse = await unitOfWork.Mediator.Send(uploadFileRequest);

                    // Succeeded and Messages reported to the caller are those of this file stage,
                    // unless the record creation stage failed.
                    if (uploadResponse.Succeeded)
                    {
                        result.Succeeded = uploadFileResponse.Succeeded;
                        result.Messages = uploadFileResponse.Messages;
                    }

                }
                catch (Exception ex)
                {
                    result.Succeeded = false;
                    // The exception text is appended to whatever messages an earlier stage already
                    // stored, so a record-stage failure keeps its messages alongside the
                    // exception.
                    result.Messages = result.Messages.Append(ex.InnerException?.Message ?? ex.Message);
                }

                return result;
            }
        }

        /// <summary>
        /// Pushes the company's details, keyed by company id plus the account serial and account
        /// numbers, to the web service.
        /// </summary>
        public async Task<IResult> UpdateCompanyInformationOnWebServiceAsync(string bearerToken)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var result = new Result();

                try
                {

                    // AccountInfo is dereferenced without a null check inside the try block, so a
                    // missing account info comes back as a failed result.
                    var request = new UpdateCompanyDetailsOnWebServiceRequest(_sessionSettings.CompanyId, bearerToken, _sessionSettings.AccountInfo.SerialNumber, 
                        _sessionSettings.AccountInfo.AccountNumber);
                    var response = await unitOfWork.Mediator.Send(request);


                    // A failed response returns its messages; on success the result is marked
                    // succeeded and carries no messages.
                    if (response.Succeeded == false)
                    {
                        result.Succeeded = false;
                        result.Messages = response.Messages;

                        return result;
                    }

                    result.Succeeded = true;
                }
                catch (Exception ex)
                {
                    result.Succeeded = false;
                    result.Messages = new List<string>() { ex.InnerException?.Message ?? ex.Message };
                }

                return result;
            }
        }

        /// <summary>
        /// Lists employees with historical payslips between the two dates; processDate is required
        /// even though it is optional in the signature.
        /// </summary>
        public async Task<IResult<ICollection<HistoricalPayslipsEmployeeDTO>>> GetHistoricalPayslipsEmployeesAsync(DateTime dateFrom, DateTime dateTo, DateTime? processDate = null)
        {
            // Checked before a unit of work is opened, so both a null and a DateTime.MinValue
            // process date return a failed result without contacting the handler.
            if (!processDate.HasValue || processDate == DateTime.MinValue)
                return new Result<ICollection<HistoricalPayslipsEmployeeDTO>>()
                {
                    Succeeded = false,
                    Messages = new List<string>() { "Process Date has not been provided." },
                    Data = null
                };
                
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetHistoricalPayslipsEmployeesRequest(dateFrom, dateTo);
                try
                {
                    var response = await unitOfWork.Mediator.Send(request);

                    return new Result<ICollection<HistoricalPayslipsEmployeeDTO>>()
                    {
                        Succeeded = response.Succeeded,
                        Messages = response.Messages,
                        Data = _mapper.Map<ICollection<HistoricalPayslipsEmployeeDTO>>(response.Employees, opt =>
                        {
                            // The process date travels to the mapping through AutoMapper's
                            // per-call Items dictionary under CommonNames.ProcessDate, where
                            // resolvers can read it while converting each employee.
                            opt.Items[CommonNames.ProcessDate] = processDate;
                        })
                    };
                }
                catch (Exception ex)
                {
                    return new Result<ICollection<HistoricalPayslipsEmployeeDTO>>()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { ex.Message },
                        Data = null
                    };
                }
            }
        }

        /// <summary>
        /// Returns historical payslip summaries for the employees within the date range, mapped to
        /// DTOs; on exception Data is null.
        /// </summary>
        public async Task<IResult<ICollection<HistoricalPayslipsSummaryDTO>>> GetHistoricalPayslipsSummariesAsync(IReadOnlyCollection<int> employeeReferences, DateTime dateFrom, DateTime dateTo)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetHistoricalPayslipsSummariesRequest(employeeReferences, dateFrom, dateTo);

                try
                {
                    var response = await unitOfWork.Mediator.Send(request);

                    return new Result<ICollection<HistoricalPayslipsSummaryDTO>>
                    {
                        Succeeded = response.Succeeded,
                        Messages = response.Messages,
                        Data = _mapper.Map<ICollection<HistoricalPayslipsSummaryDTO>>(response.Payslips)
                    };
                }
                catch (Exception ex)
                {
                    return new Result<ICollection<HistoricalPayslipsSummaryDTO>>
                    {
                        Succeeded = false,
                        Messages = new List<string> { ex.Message },
                        Data = null
                    };
                }
            }
        }

        /// <summary>
        /// Follows the same three stages as UploadPayslipsAsync, but gathers payslips from a date
        /// range and can force immediate publication.
        /// </summary>
        public async Task<IResult<IList<OnlinePayslip>>> UploadHistoricalPayslipsAsync(IReadOnlyCollection<int> employeeReferences,
            DateTime dateFrom, DateTime dateTo, string authenticationToken, bool suppressEmails, bool suppressNotifications, string reportLayoutPath)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var result = new Result<List<OnlinePayslip>>();

                try
                {
                    var uploadDataRequest = new GetHistoricalPayslipUploadDataRequest(employeeReferences, dateFrom, dateTo);
                    var uploadDataResponse = await unitOfWork.Mediator.Send(uploadDataRequest);

                    if (uploadDataResponse.Succeeded == false)
                    {
                        result.Succeeded = uploadDataResponse.Succeeded;
                        result.Messages = uploadDataResponse.Messages;

                        return result;
                    }

                    var payslips = _mapper.Map<List<OnlinePayslip>>(uploadDataResponse.Payslips);

                    // When emails are suppressed, every mapped payslip is marked
                    // PublishImmediately with the current UTC time as PublishedDate before the
                    // records are created; the null check skips this when mapping produced no
                    // list.
                    if (suppressEmails && payslips != null)
                    {
                        foreach (OnlinePayslip payslip in payslips)
                        {
                            payslip.Status = ExportDocumentPublishStatus.PublishImmediately;
                            payslip.PublishedDate = DateTime.UtcNow;
                        }
                    }

                    var uploadRequest = new UploadPayslipsRequest(payslips, authenticationToken);
                    var uploadResponse = await unitOfWork.Mediator.Send(uploadRequest);

                    if (uploadResponse.Succeeded == false)
                    {
                        result.Succeeded = uploadResponse.Succeeded;
                        result.Messages = uploadResponse.Messages;
                        result.Data = _mapper.Map<List<OnlinePayslip>>(uploadResponse.Payslips);
                    }

                    // As in UploadPayslipsAsync, a failed record stage still lets this file stage
                    // run; here the flag after the database path is passed as true.
                    var uploadFileRequest = new UploadPayslipFileRequest(uploadResponse.PayslipStates, authenticationToken, reportLayoutPath,
                        _sessionSettings.CompanyId, _sessionSettings.CurrentUser?.Reference ?? 0, _sessionSettings.DatabasePath, true, PayrollSettings.FromFile().KeepExportedReports);
                    var uploadFileResponse = await unitOfWork.Mediator.Send(uploadFileRequest);

                    // The file stage's outcome replaces the result only when record creation
                    // succeeded, so a record-stage failure stays visible to the caller.
                    if (uploadResponse.Succeeded)
                    {
                        result.Succeeded = uploadFileResponse.Succeeded;
                        result.Messages = uploadFileResponse.Messages;
                    }
                }
                catch (Exception ex)
                {
                    result.Succeeded = false;
                    result.Messages = result.Messages.Append(ex.InnerException?.Message ?? ex.Message);
                }

                return result;
            }
        }

        /// <summary>
        /// Uploads P60s for one tax year in three stages, returning at the first stage whose
        /// response fails instead of continuing.
        /// </summary>
        public async Task<IResult<IList<OnlineP60>>> UploadP60sAsync(IReadOnlyCollection<int> employeeReferences, 
            int endOfTaxYear, ExportDocumentPublishStatus publishWhen, DateTime? publishDate, string authenticationToken, bool suppressNotifications)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                IResult<IList<OnlineP60>> result;

                try
                {
                    // The current user reference (0 when there is none), the notification flag and
                    // the optional publish date are supplied at the data stage.
                    var uploadDataRequest = new GetP60UploadDataRequest(employeeReferences, endOfTaxYear, publishWhen, _sessionSettings.CurrentUser?.Reference ?? 0, suppressNotifications, publishDate);
                    var uploadDataResponse = await unitOfWork.Mediator.Send(uploadDataRequest);

                    if (uploadDataResponse.Succeeded == false)
                    {
                        // A failed stage's response is converted into the return type with null
                        // data and returned at once, skipping the later stages.
                        return uploadDataResponse.ToResult((IList<OnlineP60>)null);
                    }

                    var uploadRequest = new UploadP60sRequest(_mapper.Map<List<OnlineP60>>(uploadDataResponse.P60s), _sessionSettings.CompanyId, authenticationToken);
                    var uploadResponse = await unitOfWork.Mediator.Send(uploadRequest);

                    if (uploadResponse.Succeeded == false)
                    {
                        return uploadResponse.ToResult((IList<OnlineP60>)null);
                    }

                    // The parent directory of the workgroup path is passed, e.g. a workgroup path
                    // of "D:\Payroll\Group" yields "D:\Payroll"; if the path has no parent,
                    // GetParent returns null and the FullName access throws inside the try block.
                    var uploadFileRequest = new UploadP60FileRequest(uploadResponse.P60States, authenticationToken, endOfTaxYear, _sessionSettings.CompanyId,
                        _sessionSettings.CurrentUser?.Reference ?? 0, _sessionSettings.DatabasePath, Directory.GetParent(_sessionSettings.WorkgroupPath).FullName, 
                        PayrollSettings.FromFile().KeepExportedReports, true);
                    var uploadFileResponse = await unitOfWork.Mediator.Send(uploadFileRequest);

                    // After a successful file stage, the returned outcome is that of the file
                    // stage alone.
                    result = uploadFileResponse.ToResult((IList<OnlineP60>)null);
                }
                catch (Exception ex)
                {
                    // Any exception from the stages is turned into a failed result of the same
                    // type through ToFailure.
                    result = ex.ToFailure<IList<OnlineP60>>();
                }

                return result;
            }
        }

        /// <summary>
        /// Sends the employee references with the session company id and returns the employments
        /// the response lists as deleted.
        /// </summary>
        public async Task<IResult> DeleteServiceEmploymentsAsync(IReadOnlyCollection<int> employeeReferences, string authenticationToken)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                try
                {
                    var request = new DeleteServiceEmploymentsRequest(employeeReferences, _sessionSettings.CompanyId, authenticationToken);
                    var response = await unitOfWork.Mediator.Send(request);

                    // Null-coalescing lets a null response yield a failed result with empty
                    // messages and data instead of throwing here.
                    return new Result<ICollection<string>>
                    {
                        Succeeded = response?.Succeeded ?? false,
                        Messages = response?.Messages ?? new List<string>(),
                        Data = response?.DeletedEmployments ?? new List<string>()
                    };
                }
                catch (Exception ex)
                {
                    return new Result<ICollection<string>>
                    {
                        Succeeded = false,
                        Messages = new List<string> { ex.Message },
                        Data = new List<string>()
                    };
                }
            }
        }

        /// <summary>
        /// Returns the payslip report layouts, choosing between historical and current ones by the
        /// flag.
        /// </summary>
        public async Task<IResult<PayslipReportLayoutsDTO>> GetPayslipReportsAsync(bool historical)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetPayslipReportsRequest(historical);

                // Sent without a try block, so any exception from the handler reaches the caller
                // directly.
                var response = await unitOfWork.Mediator.Send(request);

                return new Result<PayslipReportLayoutsDTO>()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = new PayslipReportLayoutsDTO()
                    {
                        Reports = response.Reports
                    }
                };
            }
        }
    }
}
