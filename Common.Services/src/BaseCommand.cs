/*
 * Provides a base for HTTP commands. Execute calls the derived ConstructRequest and CallRequest,
 * then ResponseAction passes the response to the handlers registered for its HTTP status. The
 * constructor registers default handlers that log errors, clear cached Cloud ID tokens on 401 and
 * 403, and retry on 429 and 503 after sleeping for Timeout. Derived classes add handlers with
 * OnHTTPResponse or OnHTTPError, and refresh the bearer token with CloudId, which SendRequest then
 * uses. Messages for the user go to _log, while _logForCurrentExecution is replaced on every
 * attempt.
 */
namespace Common.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using Interfaces.CloudId;
    using CloudID;
    using Extensions;
    using SDK.API.Interfaces;
    using SDK.AppServices;
    using SDK.CrossCutting;

    public abstract class BaseCommand
    {
        #region Fields
        protected IToken Token;

        protected string _accessToken;
        /// <summary>
        /// Handlers per status, run in registration order; the constructor's mandatory handlers
        /// come first in each list they share.
        /// </summary>
        protected Dictionary<HttpStatus, List<Action<Response, int>>> StatusActions;

        protected readonly IValidationCollection _log;
        /// <summary>
        /// Replaced with a new CommandResults at the start of each attempt, retries included;
        /// LogNoResponse reads it to choose a message.
        /// </summary>
        protected IValidationCollection _logForCurrentExecution;
        protected readonly IProfiler _profiler;
        protected Uris.BaseUri _uri;

        protected string _body;
        /// <summary>
        /// Retry delay in milliseconds, as passed to Thread.Sleep.
        /// </summary>
        protected int _timeout;
        protected int _maxWaitTime;
        #endregion

        #region Properties
        protected string Url { get; private set; }
        #endregion

        #region Derived methods
        protected abstract CloudIdContext GetCloudIdContext();
        protected abstract void ConstructRequest();
        protected abstract Response CallRequest();
        #endregion

        protected BaseCommand(IValidationCollection log, IToken token, string accessToken, string baseUrl, IProfiler profiler, int timeout = 0, int maxWaitTime = 0)
        {
            Token = token;
            _accessToken = accessToken;
            _log = log;
            _profiler = profiler;
            Url = baseUrl;
            // Non-positive values fall back to 1000 ms; the default wait below is 1000 * 60 * 60 =
            // 3,600,000 ms.
            _timeout = timeout > 0 ? timeout : 1000;
            _maxWaitTime = maxWaitTime > 0 ? maxWaitTime : (1000 * 60 * 60); // 1 hour by default
            StatusActions = new Dictionary<HttpStatus, List<Action<Response, int>>>();
            // Runs in the base constructor, so these handlers come before any that a derived
            // constructor adds; the ActionForNotFoundError delegate still binds to an override,
            // because delegates to virtual methods dispatch virtually.
            RegisterMandatoryResponseActions();
        }

        public int MaxWaitTime
        {
            get => _maxWaitTime;
            // Non-positive values are ignored and the previous value is kept.
            set
            {
                if (value > 0)
                    _maxWaitTime = value;
            }
        }

        public int Timeout
        {
            // Reads are capped at MaxWaitTime: with _timeout at 5000 and MaxWaitTime at 3000, the
            // getter returns 3000.
            get
            {
                if (_timeout <= _maxWaitTime)
                    return _timeout;

                return _maxWaitTime;
            }
            set
            {
                if (value > 0)
                    _timeout = value;
            }
        }

        protected Response SendRequest(string uri, Verb type, string json = null)
        {
            // A new handler is created for each call and sends the current _accessToken, so a
            // token refreshed by CloudId applies to every later request.
            var requestHandler = new RequestHandler(_profiler);
            return requestHandler.SendRequest(_accessToken, uri, type, json);
        }

        public void Execute()
        {
            Execute(1);
        }

        /// <summary>
        /// attempt counts calls, starting at 1 from the public Execute; the retry handlers pass it
        /// on incremented.
        /// </summary>
        protected void Execute(int attempt)
        {
            // The profiler scope is named after the runtime type and this method, and covers the
            // request, the response handlers and any nested retries.
            using (new ProfileStackHelper(_profiler, GetType().FullName, MethodBase.GetCurrentMethod().Name))
            {
                _logForCurrentExecution = new CommandResults();

                ConstructRequest();
                var response = CallRequest();
                ResponseAction(response, attempt);
            }
        }

        protected void ResponseAction(Response response, int attempt)
        {
            // A null response means there was no HTTP answer, so only LogNoResponse runs and no
            // status handler is called.
            if (response == null)
            {
                LogNoResponse();
                return;
            }

            // An unauthenticated error code ends handling before any status handler runs, even one
            // registered for the response's status.
            if (CheckForUserCancellation(response))
                return;

            // Check if there is a response overload
            if (StatusActions.ContainsKey(response.status))
            {
                // Null entries are skipped; a status with no entry is ignored and nothing is
                // logged.
                var statusActions = StatusActions[response.status].Where(a => a != null);
                foreach (var action in statusActions)
                    action.Invoke(response, attempt);
            }
        }

        private bool CheckForUserCancellation(Response response)
        {
            if (response.Error == Interfaces.ErrorCodes.ApiUnauthenticated)
            {
                _log.Add(new ValidationResultClientImpl()
                {
                    Id = 0,
                    Description = "To continue, please sign in to your Sage account.",
                    ResultType = ValidationResultType.Error,
                });
                return true;
            }
            return false;
        }

        /// <summary>
        /// Seven statuses get default handling; any other status does nothing unless a derived
        /// class registers it.
        /// </summary>
        private void RegisterMandatoryResponseActions()
        {
            OnHTTPResponse(HttpStatus.BadRequest, ActionForBadRequestError);
            OnHTTPResponse(HttpStatus.Unauthorized, ActionForUnauthorisedError);
            OnHTTPResponse(HttpStatus.Forbidden, ActionForForbiddenError);
            OnHTTPResponse(HttpStatus.NotFound, ActionForNotFoundError);
            OnHTTPResponse(HttpStatus.TooManyRequests, ActionForTooManyRequestsError);
            OnHTTPResponse(HttpStatus.InternalServerError, ActionForInternalServerError);
            OnHTTPResponse(HttpStatus.ServiceUnavailable, ActionForServiceUnavailableError);
        }

        /// <summary>
        /// Casts every integer from 400 to 599 to HttpStatus, so codes without a named member also
        /// get the action.
        /// </summary>
        protected void OnHTTPError(Action<Response, int> action)
        {
            for (var code = 400; code < 600; code++)
            {
                OnHTTPResponse((HttpStatus)code, action);
            }
        }

        /// <summary>
        /// Appends rather than replaces, so a status can have several actions, and registering the
        /// same one twice runs it twice.
        /// </summary>
        protected void OnHTTPResponse(HttpStatus statusCode, Action<Response, int> action)
        {
            if (!StatusActions.ContainsKey(statusCode))
                StatusActions.Add(statusCode, new List<Action<Response, int>>() { action });
            else
                StatusActions[statusCode].Add(action);
        }

        /// <summary>
        /// Non-null responses go to the LogErrors hook, which does nothing unless overridden.
        /// </summary>
        private void Log(Response response)
        {
            if (response != null)
                LogErrors(response);
            else
                LogNoResponse();
        }
        protected virtual void LogErrors(Response response) { }

        #region Action methods
        private void ActionForBadRequestError(Response response, int attempt)
        {
            Log(response);
        }

        /// <summary>
        /// Cached tokens for the current Cloud ID context are cleared before logging.
        /// </summary>
        private void ActionForUnauthorisedError(Response response, int attempt)
        {
            CleanupCloudId();
            Log(response);
        }

        private void ActionForForbiddenError(Response response, int attempt)
        {
            CleanupCloudId();
            Log(response);
        }

        protected virtual void ActionForNotFoundError(Response response, int attempt)
        {
            Log(response);
        }

        /// <summary>
        /// Retries while attempt is at most 4, so a request answered 429 every time is sent 5 times
        /// before the last response is logged. Each retry sleeps for Timeout and then runs a full
        /// Execute, which rebuilds the request.
        /// </summary>
        private void ActionForTooManyRequestsError(Response response, int attempt)
        {
            if (attempt <= 4)
            {
                Thread.Sleep(Timeout);
                Execute(++attempt);
                // The doubling runs only after the nested Execute returns, and it goes through the
                // capped getter and the positive-only setter.
                Timeout *= 2;
            }
            else
            {
                Log(response);
            }
        }

        private void ActionForInternalServerError(Response response, int attempt)
        {
            Log(response);
        }

        /// <summary>
        /// Same retry rule as for 429: up to 5 calls, then the final response is logged.
        /// </summary>
        private void ActionForServiceUnavailableError(Response response, int attempt)
        {
            if (attempt <= 4)
            {
                Thread.Sleep(Timeout);
                Execute(++attempt);
                Timeout *= 2;
            }
            else
            {
                Log(response);
            }
        }
        #endregion

        #region CloudId related methods
        /// <summary>
        /// Returns a Failed response without contacting the service when no context is available.
        /// With clearTokens set, cached tokens are dropped before the login. The resulting token
        /// replaces _accessToken, and becomes null if the login returns null.
        /// </summary>
        protected ICloudIdResponse CloudId(bool clearTokens = false)
        {
            var cloudIdContext = GetCloudIdContext();
            if (cloudIdContext == null)
            {
                return new CloudIdResponse()
                {
                    Status = CloudIdStatus.Failed,
                    MessageTitle = "Failed to retrieve Cloud ID Context."
                };
            }

            if (clearTokens)
                CloudIdService.ClearTokensThreadSafe(cloudIdContext.Scope, cloudIdContext.Audience, cloudIdContext.ClientId, cloudIdContext.UserId);
            var cloudIdResponse = CloudIdService.LogInThreadSafe(cloudIdContext.Scope, cloudIdContext.Audience, cloudIdContext.ClientId, cloudIdContext.UserId, false, false);
            _accessToken = cloudIdResponse?.Token;
            return cloudIdResponse;
        }

        /// <summary>
        /// Does nothing when the derived class supplies no context.
        /// </summary>
        public void CleanupCloudId()
        {
            var cloudIdContext = GetCloudIdContext();
            if (cloudIdContext != null)
            {
                var serviceAgentConfig = new ServiceAgentConfig()
                {
                    ClientId = cloudIdContext.ClientId,
                    Audience = cloudIdContext.Audience,
                    Scope = cloudIdContext.Scope
                };
                CloudIdService.ClearTokensThreadSafe(serviceAgentConfig, cloudIdContext.UserId);
            }
        }
        #endregion

        #region LogNoResponse
        private void LogNoResponse()
        {
            // Adds a message only when the per-execution collection reports failure. A recorded
            // UnknownUnauthorized result selects the sign-in message; anything else selects the
            // generic connection message.
            if (_logForCurrentExecution.Fail())
            {
                var unauthResult = _logForCurrentExecution.FirstOrDefault(l => l.Id == (int)ResponseErrorType.UnknownUnauthorized);
                if (unauthResult != null)
                {
                    _log.Add(new ValidationResultClientImpl()
                    {
                        Id = 0,
                        Description = "To continue, please sign in to your Sage account.",
                        ResultType = ValidationResultType.Error,
                    });
                }
                else
                {
                    _log.Add(new ValidationResultClientImpl()
                    {
                        Id = 0,
                        Description = "We are currently unable to connect to the service." + Environment.NewLine + "Please try again later.",
                        ResultType = ValidationResultType.Error,
                    });
                }
            }
        }
        #endregion
    }
}
