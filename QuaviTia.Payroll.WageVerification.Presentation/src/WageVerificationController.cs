/*
 * Exposes wage verification consent, access, registration, payload and upload operations as a
 * controller whose methods all follow one pattern. Each opens its own unit of work from the
 * provider, builds one request object, sends it through that unit's mediator and turns the
 * response into an IResult before the using block disposes the unit. Methods returning Task await
 * the send, and the others block on Task.Result. RegisterCompanyForWageVerificationAsync,
 * PatchWageVerificationStatusAsync, GetWageVerificationPayload and InvokeUploadTool catch
 * exceptions into Messages, while the rest let them reach the caller. The injected mapper and
 * provider are the only shared state.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.WageVerification.Application;

namespace QuaviTia.Payroll.WageVerification.Presentation
{
    public class WageVerificationController : IWageVerificationController, IBaseController
    {
        /// <summary>
        /// Used only by GetWageVerificationPayload to turn domain payloads into DTOs.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// Start is called once per method, and the returned unit of work supplies the Mediator
        /// that dispatches each request.
        /// </summary>
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public WageVerificationController(
            IMapper mapper, 
            IUnitOfWorkProvider unitOfWorkProvider)
        {
            _mapper = mapper;
            _unitOfWorkProvider = unitOfWorkProvider;
        }

        /// <summary>
        /// Call the backend request command
        /// </summary>
        public IResult<bool> RequiresConsent()
        {
            // The unit of work lives only for this call, and blocking on Result makes the response
            // complete before the using block disposes it.
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetRequiresConsentRequest();
                var result = unitOfWork.Mediator.Send(request).Result;
                // Only the RequiresConsent flag is returned; any failure state or messages on the
                // response are not carried across.
                return result.RequiresConsent.ToResult();
            }
        }

        /// <summary>
        /// Calls the back-end service to save consent status
        /// </summary>
        /// <param name="consentType">Consent Type</param>
        public IResult<bool> SetConsentStatus(WageVerificationConsentType consentType)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new SetConsentStatusRequest();
                // A plain numeric cast, so it relies on the presentation and domain enums sharing
                // underlying values, and an undefined value passes through unchecked.
                request.ConsentType = (Domain.WageVerificationConsentType)consentType;
                var result = unitOfWork.Mediator.Send(request).Result;

                // Data mirrors Succeeded, and the response messages are dropped, so a failed save
                // gives false with no explanation.
                return new Result<bool>
                {
                    Succeeded = result.Succeeded,
                    Data = result.Succeeded
                };
            }
        }

        public async System.Threading.Tasks.Task<IResult> RevokeConsentStatusAsync()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new RevokeConsentStatusRequest();
                // Awaiting inside the using block keeps the unit of work alive until the handler
                // finishes. Returning the Task without awaiting would dispose it while the send
                // was still running.
                var result = await unitOfWork.Mediator.Send(request);

                return new Result 
                {
                    Succeeded = result.Succeeded,
                    Messages = result.Messages
                };
            }
        }

        public IResult<WageVerificationConsentType> GetConsentStatus()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetConsentStatusRequest();
                var response = unitOfWork.Mediator.Send(request).Result;
                // Starts as NotSet, but every domain value is mapped explicitly below, so this
                // default is only what the compiler needs.
                var result = WageVerificationConsentType.NotSet;
                // Maps by name rather than by cast, so this direction does not depend on the two
                // enums having matching numeric values.
                switch (response.ConsentType)
                {
                    case Domain.WageVerificationConsentType.NotSet:
                        result = WageVerificationConsentType.NotSet;
                        break;
                    case Domain.WageVerificationConsentType.Given:
                        result = WageVerificationConsentType.Given;
                        break;
                    case Domain.WageVerificationConsentType.NotGiven:
                        result = WageVerificationConsentType.NotGiven;
                        break;
                    case Domain.WageVerificationConsentType.Revoked:
                        result = WageVerificationConsentType.Revoked;
                        break;
                    case Domain.WageVerificationConsentType.Reset:
                        result = WageVerificationConsentType.Reset;
                        break;
                    // A domain value added without a matching case throws here instead of silently
                    // reporting NotSet.
                    default:
                        throw new Exception("Unexpected Case");
                }

                // Data is filled even when the response failed. For example, a failed response
                // whose ConsentType is NotSet gives Data NotSet with Succeeded false and the
                // handler's messages.
                return new Result<WageVerificationConsentType>
                {
                    Data = result,
                    Succeeded = response.Succeeded,
                    Messages = response.Messages
                };
            }
        }

        public IResult<bool> SynchroniseConsentData()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new SynchroniseConsentDataRequest();
                var response = unitOfWork.Mediator.Send(request).Result;

                // Data is left at its default of false even when the sync succeeds; callers should
                // read Succeeded.
                return new Result<bool>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages
                };
            }
        }

        public IResult<bool> HasAccessRights()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetHasAccessRightsRequest();
                var response = unitOfWork.Mediator.Send(request).Result;

                // Access rights are read from whether the request succeeded, so any handler
                // failure also reads as no access.
                return new Result<bool>
                {
                    Data = response.Succeeded,
                    Succeeded = response.Succeeded,
                    Messages = response.Messages
                };
            }
        }

        public void UpdateWageVerificationReminder(WageVerificationReminder reminderType)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // The same numeric enum cast as in SetConsentStatus, with the same dependence on
                // matching values.
                var request = new UpdateWageVerificationReminderRequest
                {
                    ReminderType = (Domain.WageVerificationReminder)reminderType
                };

                // The response is discarded; a failed reminder update is invisible to the caller
                // unless the send throws.
                var _ = unitOfWork.Mediator.Send(request).Result;
            }
        }

        public async System.Threading.Tasks.Task<IResult> UpdateWageVerificationEmployeesAsync()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new UpdateWageVerificationEmployeesRequest();
                var result = await unitOfWork.Mediator.Send(request);
                // Only the success flag is carried into the result, and any messages on the
                // response are not passed on.
                return result.Succeeded.ToResult();
            }
        }

        public async System.Threading.Tasks.Task<IResult> RegisterCompanyForWageVerificationAsync()
        {
            // Starts as failed so that any path that fails to assign it reports failure.
            var result = new Result() { Succeeded = false };
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                try
                {
                    var request = new RegisterCompanyForWageVerificationRequest();
                    // The await sits inside the try, so an exception thrown by the handler lands
                    // in the catch below instead of reaching the caller.
                    var response = await unitOfWork.Mediator.Send(request);

                    // Response messages are not copied, so a reported failure reaches the caller
                    // with no explanation. Only a thrown exception supplies a message.
                    result.Succeeded = response.Succeeded;
                }
                catch (Exception ex)
                {
                    result.Succeeded = false;
                    result.Messages = new List<string>() { ex.Message };
                }

                return result;
            }
        }

        public async System.Threading.Tasks.Task<IResult> PatchWageVerificationStatusAsync(string token)
        {
            var result = new Result();

            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                try
                {
                    // The token is forwarded unchanged, with no check for null or empty here.
                    var request = new PatchWageVerificationStatusRequest()
                    {
                        Token = token
                    };

                    var response = await unitOfWork.Mediator.Send(request);
                    // As in registration, only the flag is copied from the response. Messages
                    // appear only when an exception is caught.
                    result.Succeeded = response.Succeeded;
                }
                catch (Exception ex)
                {
                    result.Succeeded = false;
                    result.Messages = new List<string>() { ex.Message };
                }

                return result;
            }
        }

        public IResult<IList<WageVerificationEmployeePayloadDTO>> GetWageVerificationPayload(IList<int> employeeReferences, DateTime start, DateTime end)
        {
            var result = new Result<IList<WageVerificationEmployeePayloadDTO>>();

            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                try
                {
                    var request = new GetWageVerificationPayloadRequest()
                    {
                        EmployeeReferences = employeeReferences,
                        Start = start,
                        End = end
                    };

                    // Blocking on Result wraps a handler exception in an AggregateException, so
                    // ex.Message in the catch is the wrapper's text. response.Succeeded is not
                    // consulted, so a failed response still reaches the mapping step.
                    var response = unitOfWork.Mediator.Send(request).Result;
                    // Marked succeeded before mapping; if mapping throws, the catch below resets
                    // it to false.
                    result.Succeeded = true;

                    // Maps the domain payloads to DTOs by way of the AutoMap attributes on the DTO
                    // classes.
                    var payload = _mapper.Map<IList<WageVerificationEmployeePayloadDTO>>(response.Payloads);

                    result.Data = payload;
                }
                catch (Exception ex)
                {
                    // Data is left unassigned here, so callers must check Succeeded before reading
                    // it.
                    result.Succeeded = false;
                    result.Messages = new List<string>() { ex.Message };
                }

                return result;
            }
        }

        public async System.Threading.Tasks.Task<IResult> UploadAllDataAsync(DateTime processDate)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // processDate is passed through as given, without any range check in this method.
                var request = new UploadAllDataRequest 
                { 
                    ProcessDate = processDate
                };
            
                // No try block surrounds this send, so an exception from the handler propagates
                // out of the returned Task.
                var response = await unitOfWork.Mediator.Send(request);

                // Only the success flag survives; response messages are not passed to the caller.
                return response.Succeeded.ToResult();
            }
        }

        /// <summary>
        /// Keeps this method out of code coverage reports, so the tests do not need to exercise it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public IResult InvokeUploadTool(DateTime processDate)
        {
            var result = new Result();

            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                try
                {
                    // The process date goes in through the request's constructor rather than
                    // through an initializer.
                    var request = new InvokeUploadToolRequest(processDate);
                    // As in GetWageVerificationPayload, blocking on Result means a caught handler
                    // failure carries the AggregateException message rather than the inner one.
                    var response = unitOfWork.Mediator.Send(request).Result;
                    result.Succeeded = response.Succeeded;
                } 
                catch (Exception ex)
                {
                    result.Succeeded = false;
                    result.Messages = new List<string> { ex.Message };
                }

                return result;
            }
        }

    }
}
