/*
 * Adapts payroll export operations to a result-returning API: company registration, payslip
 * settings, HR users and access rights, employees for online documents, and uploads of
 * employments, payslips and P60s. Each method opens its own unit of work from the provider and
 * builds one request, often stamped with the session's company id and a caller-supplied token. It
 * sends that request through the unit of work's mediator with no cancellation, then copies
 * Succeeded and Messages into a Result, using AutoMapper between DTOs and domain objects. Most
 * methods turn a thrown exception into a failed Result carrying its message. The upload methods
 * chain two mediator calls, sending data on only when the fetch step succeeded.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Application;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Enums;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Presentation
{
	/// <summary>
	/// Holds no per-request state of its own. Company id, account info and current user are read
	/// from the injected session settings at the moment each method builds its request.
	/// </summary>
	public class ExportDocumentsController : IExportDocumentsController
	{
		/// <summary>
		/// Converts domain responses into DTOs on the way out, and DTOs into domain objects on the
		/// way in. The mapping profiles decide how each pair is matched.
		/// </summary>
		private readonly IMapper _mapper;
		private readonly IUnitOfWorkProvider _unitOfWorkProvider;
		private readonly ISessionSettings _sessionSettings;
		/// <summary>
		/// Read only in GetHREmployerPortalURLAsync, where its HrPortalUrl value is used as a
		/// format template.
		/// </summary>
		private readonly Microsoft.Extensions.Options.IOptions<IExportDocumentsOptions> _options;

		/// <summary>
		/// This flag is static, so every controller instance in the process shares one value. It
		/// starts as InProgress, moves from NotStarted to Complete only in
		/// StartCompanyRegistrationAsync, and goes back to InProgress in
		/// SetCompanyRegistrationSettingsAsync. Nothing here reads it back.
		/// </summary>
		private static HRSetupStatus _cakeSetupSettings = HRSetupStatus.InProgress;

		public ExportDocumentsController(IMapper mapper, IUnitOfWorkProvider unitOfWorkProvider, ISessionSettings sessionSettings, Microsoft.Extensions.Options.IOptions<IExportDocumentsOptions> options)
		{
			_mapper = mapper;
			_unitOfWorkProvider = unitOfWorkProvider;
			_sessionSettings = sessionSettings;
			_options = options;
		}

		/// <summary>
		/// The suppressEmails flag from the DTO travels with the session's account info and company
		/// id. The result mirrors the mediator response, or carries only the exception message if
		/// Send throws.
		/// </summary>
		public async Task<IResult> StartCompanyRegistrationAsync(CompanyRegistrationDTO registerCompanyDto, string authenticationToken)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				// The request is built outside the try block, so a null DTO or a failure reading
				// session settings propagates to the caller instead of becoming a failed Result.
				var request = new StartCompanyRegistrationRequest(registerCompanyDto.suppressEmails, _sessionSettings.AccountInfo, authenticationToken, _sessionSettings.CompanyId);

				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

					// Only a NotStarted value advances. InProgress, Complete or any other status
					// stays as it is, whether the registration response succeeded or not.
					if (_cakeSetupSettings == HRSetupStatus.NotStarted)
					{
						_cakeSetupSettings = HRSetupStatus.Complete;
					}
					return new Result
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages
					};
				}
				catch (Exception ex)
				{
					return new Result
					{
						Succeeded = false,
						Messages = new List<string> { ex.Message }
					};
				}
			}
		}

		/// <summary>
		/// Reads the registration status for the session's company from the mediator and returns it
		/// as Data alongside the response's success flag and messages.
		/// </summary>
		public async Task<IResult<HRSetupStatus>> GetCompanyRegistrationStatusAsync(string authenticationToken)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new GetCompanyRegistrationStatusRequest(_sessionSettings.CompanyId, authenticationToken);

				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);
					return new Result<HRSetupStatus> { Succeeded = response.Succeeded, Messages = response.Messages, Data = response.HrSetupStatus };
				}
				catch (Exception ex)
				{
					// A thrown exception reports Error as the status, so callers
					// always get a status value.
					return new Result<HRSetupStatus> { Succeeded = false, Messages = new List<string> { ex.Message }, Data = HRSetupStatus.Error };
				}
			}
		}

		/// <summary>
		/// The request takes no company id or token. The Result wraps only the HR setup status from
		/// the response in a new settings DTO.
		/// </summary>
		public async Task<IResult<CompanyRegistrationSettingsDTO>> GetCompanyRegistrationSettingsAsync()
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new GetCompanyRegistrationSettingsRequest();

				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);
					return new Result<CompanyRegistrationSettingsDTO>
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages,
						Data = new CompanyRegistrationSettingsDTO
						{
							HRSetupStatus = response.HRSetupStatus
						}

					};
				}
				catch (Exception ex)
				{
					// Data is left unset here, so on failure callers get no settings DTO.
					return new Result<CompanyRegistrationSettingsDTO>
					{
						Succeeded = false,
						Messages = new List<string> { ex.Message }
					};
				}
			}

		}

		/// <summary>
		/// The incoming DTO is not copied into the request. The request is sent empty, and only the
		/// shared status flag and the response outcome are affected.
		/// </summary>
		public async Task<IResult> SetCompanyRegistrationSettingsAsync(CompanyRegistrationSettingsDTO companyRegistrationSettingsDTO)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new SetCompanyRegistrationSettingsRequest { };

				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

					// This resets to InProgress whenever the mediator call returns, even if
					// response.Succeeded is false. It does not run when Send throws.
					_cakeSetupSettings = HRSetupStatus.InProgress;
					return new Result
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages
					};

				}
				catch (Exception ex)
				{
					return new Result
					{
						Succeeded = false,
						Messages = new List<string> { ex.Message }
					};
				}
			}
		}

		/// <summary>
		/// Fetches payslip settings for the session's company and maps the domain settings to a
		/// DTO.
		/// </summary>
		public async Task<IResult<PayslipSettingsDTO>> GetPayslipSettingsAsync(string authenticationToken)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new GetPayslipSettingsRequest(_sessionSettings.CompanyId, authenticationToken);

				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);
					// Mapping happens inside the try block, so a mapping failure is also reported
					// as a failed Result with a null DTO.
					PayslipSettingsDTO payslipSettingsDTO = _mapper.Map<PayslipSettingsDTO>(response.Settings);
					return new Result<PayslipSettingsDTO>
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages,
						Data = payslipSettingsDTO
					};

				}
				catch (Exception ex)
				{
					return new Result<PayslipSettingsDTO>
					{
						Succeeded = false,
						Messages = new List<string> { ex.Message },
						Data = null,
					};
				}
			}
		}

		/// <summary>
		/// Maps the DTO to domain PayslipSettings before the try block, so a mapping exception
		/// escapes to the caller rather than being wrapped.
		/// </summary>
		public async Task<IResult> SetPayslipSettingsAsync(PayslipSettingsDTO payslipSettingsDTO, string authenticationToken)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new SetPayslipSettingsRequest(_sessionSettings.CompanyId, authenticationToken, _mapper.Map<PayslipSettings>(payslipSettingsDTO));

				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

					return new Result
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages
					};

				}
				catch (Exception ex)
				{
					return new Result
					{
						Succeeded = false,
						Messages = new List<string> { ex.Message }
					};
				}
			}
		}

		/// <summary>
		/// Looks up access rights for the given user type, user ids and right types. Each returned
		/// user is reshaped into a DTO that holds its id, name and a flat list of right types.
		/// </summary>
		public async Task<IResult<ICollection<UserAccessRightsDTO>>> GetUserAccessRightsAsync(UserType type, IList<short> userIds, IList<AccessRightsType> accessRights)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new GetUserAccessRightsRequest(type, userIds, accessRights);
				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);
					var userAccessRights = new List<UserAccessRightsDTO>();
					foreach (var user in response.UserAccessRights)
					{
						UserAccessRightsDTO userAccessRightsDto = new UserAccessRightsDTO { UserId = user.Id, UserName = user.UserName, AccessRights = new List<AccessRightsType>() };
						foreach (var accessRight in user.AccessRights)
						{
							// The stored short reference is cast straight to the enum. C# does not
							// check the value, so an undefined number still appears in the list as
							// an unnamed enum value.
							userAccessRightsDto.AccessRights.Add((AccessRightsType)accessRight.AccessRightReference);
						}
						userAccessRights.Add(userAccessRightsDto);
					}
					return new Result<ICollection<UserAccessRightsDTO>>
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages,
						Data = userAccessRights
					};
				}
				catch (Exception ex)
				{
					return new Result<ICollection<UserAccessRightsDTO>>
					{
						Succeeded = false,
						Messages = new List<string> { ex.Message }
					};
				}
			}
		}

		/// <summary>
		/// Returns the session company's HR users, mapped as a whole collection to HRUserDTOs.
		/// </summary>
		public async Task<IResult<ICollection<HRUserDTO>>> GetHRUsersAsync(string authenticationToken)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new GetHRUsersRequest(_sessionSettings.CompanyId, authenticationToken);

				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);
					return new Result<ICollection<HRUserDTO>>
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages,
						Data = _mapper.Map<ICollection<HRUserDTO>>(response.HRUsers)
					};

				}
				catch (Exception ex)
				{
					return new Result<ICollection<HRUserDTO>>
					{
						Succeeded = false,
						Messages = new List<string> { ex.Message }
					};
				}
			}
		}

		/// <summary>
		/// Flattens per-user change sets into two lists of user/right pairs. For example, user 5
		/// with Activate [A, B] and Deactivate [C] adds two Activate entries and one Deactivate
		/// entry, all with UserReference 5.
		/// </summary>
		public async Task<IResult> SetUserAccessRightsAsync(ICollection<ApplyAccessRightsDTO> applyAccessRightsDTOs)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{

				var request = new SetUserAccessRightsRequest();

				try
				{
					// The loops run inside the try block, so a null collection or a null per-user
					// list ends in a failed Result rather than an escaped exception.
					foreach (var applyAccessRightsDto in applyAccessRightsDTOs)
					{
						foreach (var accessRight in applyAccessRightsDto.Activate)
						{
							// Each enum value is narrowed to short for AccessRightReference.
							// GetUserAccessRightsAsync reverses this cast when reading rights
							// back.
							request.Activate.Add(new AccessRights { UserReference = applyAccessRightsDto.UserId, AccessRightReference = (short)accessRight });
						}
						foreach (var accessRight in applyAccessRightsDto.Deactivate)
						{
							request.Deactivate.Add(new AccessRights { UserReference = applyAccessRightsDto.UserId, AccessRightReference = (short)accessRight });
						}
					}
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

					return new Result
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages
					};

				}
				catch (Exception ex)
				{
					return new Result
					{
						Succeeded = false,
						Messages = new List<string> { ex.Message }
					};
				}
			}
		}

		/// <summary>
		/// Only the email addresses of the DTOs are sent, in the order the collection enumerates
		/// them.
		/// </summary>
		public async Task<IResult<ICollection<string>>> CreateHRUsersAsync(ICollection<HRUserDTO> hrUserDTOs, string authenticationToken)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new CreateHRUsersRequest(emailAddresses: hrUserDTOs.Select(x => x.EmailAddress).ToList(), _sessionSettings.CompanyId, authenticationToken);

				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

					// On success Data is null. On failure Data holds the response's FailedUsers
					// strings, so callers can tell which addresses were not created.
					return response.Succeeded ? new Result<ICollection<string>>
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages,
						Data = null
					}
						: new Result<ICollection<string>>
						{
							Succeeded = false,
							Messages = response.Messages,
							Data = response.FailedUsers
						};

				}
				catch (Exception ex)
				{
					return new Result<ICollection<string>>
					{
						Succeeded = false,
						Messages = new List<string> { ex.Message },
						Data = null
					};
				}
			}
		}

		/// <summary>
		/// Deletes HR users by email address. Unlike creation, the failed users are mapped back to
		/// HRUserDTOs for the caller.
		/// </summary>
		public async Task<IResult<ICollection<HRUserDTO>>> DeleteHRUsersAsync(ICollection<HRUserDTO> hrUserDTOs, string authenticationToken)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new DeleteHRUsersRequest(emailAddresses: hrUserDTOs.Select(x => x.EmailAddress).ToList(), _sessionSettings.CompanyId, authenticationToken);

				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

					// Data is populated only when the response reports failure, and it then lists
					// the users that could not be deleted.
					return response.Succeeded ? new Result<ICollection<HRUserDTO>>
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages,
						Data = null
					}
						: new Result<ICollection<HRUserDTO>>
						{
							Succeeded = response.Succeeded,
							Messages = response.Messages,
							Data = _mapper.Map<ICollection<HRUserDTO>>(response.FailedUsers)
						};

				}
				catch (Exception ex)
				{
					return new Result<ICollection<HRUserDTO>>
					{
						Succeeded = false,
						Messages = new List<string> { ex.Message },
						Data = null
					};
				}
			}
		}

		/// <summary>
		/// Takes no filter and returns every employee the mediator reports, mapped from the
		/// response's Employee collection.
		/// </summary>
		public async Task<IResult<ICollection<EmployeeToManageForOnlineDocumentsDTO>>> GetEmployeesToManageForOnlineDocumentsAsync()
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new GetOnlineReportsEmployeesRequest();

				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);
					return new Result<ICollection<EmployeeToManageForOnlineDocumentsDTO>>
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages,
						Data = _mapper.Map<ICollection<EmployeeToManageForOnlineDocumentsDTO>>(response.Employee)
					};
				}
				catch (Exception ex)
				{
					return new Result<ICollection<EmployeeToManageForOnlineDocumentsDTO>>
					{
						Succeeded = false,
						Messages = new List<string> { ex.Message },
						Data = null
					};
				}
			}
		}

		/// <summary>
		/// Maps the DTOs to OnlineReportsEmployee objects and sends them in one request. There is
		/// no try block, so mapping or mediator exceptions reach the caller.
		/// </summary>
		public async Task<IResult> SetEmployeesToManageForOnlineDocumentsAsync(IEnumerable<EmployeeToManageForOnlineDocumentsDTO> employeeDtos)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new SetOnlineReportsEmployeesRequest(_mapper.Map<ICollection<OnlineReportsEmployee>>(employeeDtos));
				var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);
				return new Result
				{
					Succeeded = response.Succeeded,
					Messages = response.Messages
				};
			}
		}

		/// <summary>
		/// Returns payslip summaries for the given employee references. Data is null if any step
		/// throws.
		/// </summary>
		public async Task<IResult<ICollection<PayslipsSummaryDTO>>> GetPayslipsSummariesAsync(IReadOnlyCollection<int> employeeReferences)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new GetPayslipsSummariesRequest(employeeReferences);
				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);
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
		/// Same shape as the payslip summaries, with the tax-year start passed through to the
		/// request.
		/// </summary>
		public async Task<IResult<ICollection<P60SummaryDTO>>> GetP60SummariesAsync(IReadOnlyCollection<int> employeeReferences, int startOfTaxYear)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new GetP60SummariesRequest(employeeReferences, startOfTaxYear);
				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);
					return new Result<ICollection<P60SummaryDTO>>
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages,
						Data = _mapper.Map<ICollection<P60SummaryDTO>>(response.P60s)
					};
				}
				catch (Exception ex)
				{
					// Unlike most catch blocks here, Data is an empty list rather than null, so
					// callers can enumerate it without a null check.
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
		/// Builds the HR employer portal address from the company's HR sub-domain and the
		/// configured template.
		/// </summary>
		public async Task<IResult<string>> GetHREmployerPortalURLAsync(string authenticationToken)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new GetCompanySubDomainHRRequest(_sessionSettings.CompanyId, authenticationToken);
				var result = new Result<string>();
				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);
					// A null response is reported as a failed Result with a fixed message instead
					// of failing on a null dereference.
					if (response == null)
					{
						result.Succeeded = false;
						result.Messages = new List<string> { "Company information is not available." };
						result.Data = null;
						return result;
					}
					if (response.Succeeded)
					{
						string subDomain = response.HrSubDomain;
						// HrPortalUrl is used as a composite format string, and {0} is replaced by
						// the sub-domain. For example, a template "{0}-hr" with sub-domain "abc"
						// yields "abc-hr". A malformed template throws FormatException, which the
						// catch block turns into a failed Result.
						string url = string.Format(_options.Value.HrPortalUrl, subDomain);
						result.Data = url;
						// Messages are not assigned on success, so they stay at whatever the new
						// Result starts with.
						result.Succeeded = true;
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
					result.Messages = new List<string> { ex.Message };
					result.Data = null;
					return result;
				}
			}
		}

		/// <summary>
		/// Sends the given employments to the web service for both Payslips and Documents in a
		/// single request.
		/// </summary>
		public async Task<IResult> UploadEmployeeDataAsync(IReadOnlyCollection<int> employeeReferences, string authenticationToken, bool suppressEmails, bool suppressNotifications)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var result = new Result();
				try
				{
					var uploadRequest = new UploadEmploymentsToWebServiceRequest(employeeReferences, suppressEmails,
						new List<ServiceType> { ServiceType.Payslips, ServiceType.Documents },
						_sessionSettings.CompanyId, authenticationToken);
					var uploadResponse = await unitOfWork.Mediator.Send(uploadRequest, System.Threading.CancellationToken.None);
					result.Succeeded = uploadResponse.Succeeded;
					result.Messages = uploadResponse.Messages;
				}
				catch (Exception ex)
				{
					result.Succeeded = false;
					// Prefers the inner exception's message when there is one, so the reported
					// text comes from the underlying failure rather than a wrapper.
					result.Messages = new List<string> { ex.InnerException?.Message ?? ex.Message };
				}
				return result;
			}
		}

		/// <summary>
		/// A two-step upload. First the mediator builds payslip upload data for the chosen publish
		/// mode and date. Then, if that step succeeds, the mapped payslips are uploaded under a new
		/// batch id.
		/// </summary>
		public async Task<IResult<OnlinePayslips>> UploadPayslipsAsync(IReadOnlyCollection<int> employeeReferences, ExportDocumentPublishStatus publishWhen, DateTime publishDate, string authenticationToken, bool suppressEmails, bool suppressNotifications)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var result = new Result<OnlinePayslips>();
				// A fresh Guid is generated on every call, so repeating the same upload produces a
				// batch with a different Id.
				var onlinePayslips = new OnlinePayslips { Id = Guid.NewGuid(), SuppressEmails = suppressEmails, SuppressNotifications = suppressNotifications };
				var getUploadDataRequest = new GetPayslipUploadDataRequest(employeeReferences, publishWhen, publishDate);
				try
				{
					var response = await unitOfWork.Mediator.Send(getUploadDataRequest, System.Threading.CancellationToken.None);
					result.Succeeded = response.Succeeded;
					result.Messages = response.Messages;
					onlinePayslips.Payslips = _mapper.Map<List<OnlinePayslip>>(response.Payslips);

					// When the data step fails, its messages are returned, Data stays unset, and
					// no upload is attempted.
					if (result.Succeeded)
					{
						var uploadRequest = new UploadPayslipsRequest(onlinePayslips, _sessionSettings.CompanyId, authenticationToken);
						var uploadResponse = await unitOfWork.Mediator.Send(uploadRequest, System.Threading.CancellationToken.None);
						result.Succeeded = uploadResponse.Succeeded;
						result.Messages = uploadResponse.Messages;
						// Data is mapped from the upload response's payslips, not from the batch
						// that was sent.
						result.Data = _mapper.Map<OnlinePayslips>(uploadResponse.Payslips);
					}
				}
				catch (Exception ex)
				{
					result.Succeeded = false;
					// The exception message is appended to any messages already gathered from a
					// completed step, so the earlier context is kept.
					result.Messages = result.Messages.Append(ex.InnerException?.Message ?? ex.Message);
				}
				return result;
			}
		}

		/// <summary>
		/// Pushes company details, using the session's company id, serial number and account
		/// number, to the web service with the supplied bearer token.
		/// </summary>
		public async Task<IResult> UpdateCompanyInformationOnWebServiceAsync(string bearerToken)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var result = new Result();
				try
				{
					// The request is built inside the try block, so a missing AccountInfo is
					// reported as a failed Result.
					var request = new UpdateCompanyDetailsOnWebServiceRequest(_sessionSettings.CompanyId,
						bearerToken, _sessionSettings.AccountInfo.SerialNumber, _sessionSettings.AccountInfo.AccountNumber);
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);
					if (response.Succeeded)
					{
						result.Succeeded = true;
					}
					else
					{
						result.Succeeded = false;
						result.Messages = response.Messages;
					}

				}
				catch (Exception ex)
				{
					result.Succeeded = false;
					result.Messages = new List<string> { ex.InnerException?.Message ?? ex.Message };
				}
				return result;
			}
		}

		/// <summary>
		/// Returns employees with payslips between the two dates. The process date is handed to the
		/// mapper rather than to the request.
		/// </summary>
		public async Task<IResult<ICollection<HistoricalPayslipsEmployeeDTO>>> GetHistoricalPayslipsEmployeesAsync(DateTime dateFrom, DateTime dateTo, DateTime? processDate)
		{
			// Both a null and a DateTime.MinValue process date are rejected before a unit of work
			// is started.
			if (!processDate.HasValue || processDate == DateTime.MinValue)
			{
				return new Result<ICollection<HistoricalPayslipsEmployeeDTO>>
				{
					Succeeded = false,
					Messages = new List<string> { "Process Date has not been provided." },
					Data = null
				};
			}

			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new GetHistoricalPayslipsEmployeesRequest(dateFrom, dateTo);

				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

					return new Result<ICollection<HistoricalPayslipsEmployeeDTO>>
					{
						Succeeded = response.Succeeded,
						Messages = response.Messages,
						Data = _mapper.Map<ICollection<HistoricalPayslipsEmployeeDTO>>(response.Employees,
							opt => { opt.Items[CommonNames.ProcessDate] = processDate; }
							)
					};
				}
				catch (Exception ex)
				{
					return new Result<ICollection<HistoricalPayslipsEmployeeDTO>>
					{
						Succeeded = false,
						Messages = new List<string> { ex.Message },
						Data = null
					};
				}
			}
		}

		/// <summary>
		/// Returns historical payslip summaries for the employees within the date range, mapped to
		/// DTOs.
		/// </summary>
		public async Task<IResult<ICollection<HistoricalPayslipsSummaryDTO>>> GetHistoricalPayslipsSummariesAsync(IReadOnlyCollection<int> employeeReferences, DateTime dateFrom, DateTime dateTo)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var request = new GetHistoricalPayslipsSummariesRequest(employeeReferences, dateFrom, dateTo);
				try
				{
					var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);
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
		/// Follows the same two-step flow as UploadPayslipsAsync, but the payslips come from a date
		/// range rather than a publish mode.
		/// </summary>
		public async Task<IResult<OnlinePayslips>> UploadHistoricalPayslipsAsync(IReadOnlyCollection<int> employeeReferences, DateTime dateFrom, DateTime dateTo, string authenticationToken, bool suppressEmails, bool suppressNotifications)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				var result = new Result<OnlinePayslips>();
				var onlinePayslips = new OnlinePayslips { Id = Guid.NewGuid(), SuppressEmails = suppressEmails, SuppressNotifications = suppressNotifications };
				var getUploadDataRequest = new GetHistoricalPayslipUploadDataRequest(employeeReferences, dateFrom, dateTo);
				try
				{
					var response = await unitOfWork.Mediator.Send(getUploadDataRequest, System.Threading.CancellationToken.None);
					result.Succeeded = response.Succeeded;
					result.Messages = response.Messages;
					onlinePayslips.Payslips = _mapper.Map<List<OnlinePayslip>>(response.Payslips);
					// With emails suppressed, each mapped payslip is marked PUBLISHED with today's
					// date before upload. For example, three payslips all get Status PUBLISHED and
					// PublishedDate set to DateTime.Today. The null check covers a mapping that
					// produced no list.
					if (suppressEmails && onlinePayslips.Payslips != null)
					{
						foreach(OnlinePayslip payslip in onlinePayslips.Payslips)
						{
							payslip.Status = ExportDocumentPublishStatus.PUBLISHED;
							payslip.PublishedDate = DateTime.Today;
						}
					}

					if (result.Succeeded)
					{
						var uploadRequest = new UploadPayslipsRequest(onlinePayslips, _sessionSettings.CompanyId, authenticationToken);
						var uploadResponse = await unitOfWork.Mediator.Send(uploadRequest, System.Threading.CancellationToken.None);
						result.Succeeded = uploadResponse.Succeeded;
						result.Messages = uploadResponse.Messages;
						result.Data = _mapper.Map<OnlinePayslips>(uploadResponse.Payslips);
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
		/// Fetches P60 upload data for the tax year, then uploads it under a new batch id only if
		/// the fetch succeeded.
		/// </summary>
		public async Task<IResult<OnlineP60s>> UploadP60sAsync(IReadOnlyCollection<int> employeeReferences, int endOfTaxYear, ExportDocumentPublishStatus publishWhen, DateTime? publishDate, string authenticationToken, bool suppressEmails, bool suppressNotifications)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				// A session with no current user sends 0 as the user reference.
				var getUploadDataRequest = new GetP60UploadDataRequest(employeeReferences, endOfTaxYear, publishWhen, _sessionSettings.CompanyId, (int)(_sessionSettings.CurrentUser?.Reference ?? 0), authenticationToken, publishDate);
				IResult<OnlineP60s> result = null;
				try
				{
					var getUploadDataResponse = await unitOfWork.Mediator.Send(getUploadDataRequest, System.Threading.CancellationToken.None);
					// The fetch response is converted into a Result with null data, so a failed
					// fetch returns its own status and messages.
					result = getUploadDataResponse.ToResult<OnlineP60s>(null);
					if (result.Succeeded)
					{
						var onlineP60s = new OnlineP60s { Id = Guid.NewGuid(), SuppressEmails = suppressEmails, SuppressNotifications = suppressNotifications };
						onlineP60s.P60s = _mapper.Map<List<OnlineP60>>(getUploadDataResponse.P60s);

						var uploadRequest = new UploadP60sRequest(onlineP60s, _sessionSettings.CompanyId, authenticationToken);
						var uploadResponse = await unitOfWork.Mediator.Send(uploadRequest, System.Threading.CancellationToken.None);
						// The final Result is built from the upload response and carries its
						// returned P60s as Data.
						result = uploadResponse.ToResult(uploadResponse.P60s);
					}
				}
				catch (Exception ex)
				{
					// Any exception at either step replaces the partial result with one built from
					// the exception.
					result = ExceptionResult<OnlineP60s>.FromException(ex);
				}
				return result;
			}
		}

		/// <summary>
		/// Deletes the listed employments from the web service. The declared type is the plain
		/// IResult, but the returned object carries the deleted employment strings as Data.
		/// </summary>
		public async Task<IResult> DeleteServiceEmploymentsAsync(IReadOnlyCollection<int> employeeReferences, string authenticationToken)
		{
			using (var unitOfWork = _unitOfWorkProvider.Start())
			{
				try
				{
					var deleteRequest = new DeleteServiceEmploymentsRequest(employeeReferences, _sessionSettings.CompanyId, authenticationToken);

					var response = await unitOfWork.Mediator.Send(deleteRequest, System.Threading.CancellationToken.None);

					// A null response becomes a failed Result with empty lists, so Messages and
					// Data are never null here.
					return new Result<ICollection<string>>()
					{
						Succeeded = response?.Succeeded ?? false,
						Messages = response?.Messages ?? new List<string>(),
						Data = response?.DeletedEmployments ?? new List<string>()

					};
				}
				catch (Exception ex)
				{
					return new Result<ICollection<string>>()
					{
						Succeeded = false,
						Messages = new List<string>() { ex.Message },
						Data = new List<string>()

					};
				}
			}
		}

	}
}
