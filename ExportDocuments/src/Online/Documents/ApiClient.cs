/*
 * Defines one fluent request builder per Online.Documents endpoint: an employee register patch,
 * user-scoped employee listing, user create, read, update, delete and list, employer register, and
 * employer settings read and update. Each constructor passes the Api, a route template with brace
 * placeholders, the HTTP method and the namespace name to Initialise. The With methods then add
 * route segments, query values, a header or a JSON body to the RestSharp request. The On methods
 * register callbacks keyed by response status, and every builder method returns the same instance
 * so a whole request is configured in one chain.
 */
using Rapid;

namespace Online.Documents
{
    /// <summary>
    /// Targets a single employee's register route with PATCH and a JSON IEmployeeRegister body.
    /// Dedicated handlers exist only for the NoContent and BadRequest statuses. OnConnectionError
    /// and OnAny are the remaining registration methods.
    /// </summary>
    public class PatchEmployeesHttpPatch : Request 
    {      
        public PatchEmployeesHttpPatch(BaseApi api) 
        {
            // RestSharp replaces each {name} in this template with the UrlSegment parameter of the
            // same name. For example, employerId E1 and employeeId 42 give
            // /E1/employees/42/register.
            Initialise(api, "/{employerId}/employees/{employeeId}/register", RestSharp.Method.PATCH, "Online.Documents");
        }
       
        public PatchEmployeesHttpPatch WithEmployerId(string employerId)
        {      
            // The parameter name has to match the brace name in the route exactly, including case,
            // for RestSharp to substitute it.
            RestRequest.AddParameter("employerId", employerId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        public PatchEmployeesHttpPatch WithEmployeeId(string employeeId)
        {      
            RestRequest.AddParameter("employeeId", employeeId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        public PatchEmployeesHttpPatch WithBody(IEmployeeRegister body)
        {
            // RequestFormat is set before AddBody because RestSharp chooses the serializer from
            // the format current when the body is added. Swapping these two lines would serialize
            // with the previous format instead of JSON.
            RestRequest.RequestFormat = RestSharp.DataFormat.Json;
            RestRequest.AddBody(body);
            return this;
        }

        /// <summary>
        /// Only an untyped overload exists, since a NoContent response carries no body to turn into
        /// a model.
        /// </summary>
        public PatchEmployeesHttpPatch OnNoContent(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.NoContent, action);
            return this;
        }

        /// <summary>
        /// The typed overload asks for the 400 body as ServiceError. The untyped overload below
        /// registers for the same status without a model.
        /// </summary>
        public PatchEmployeesHttpPatch OnBadRequest(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }

        public PatchEmployeesHttpPatch OnBadRequest(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }

        /// <summary>
        /// Unlike the status handlers, this registration takes no status argument. Its callback is
        /// typed with ConnectionError.
        /// </summary>
        public PatchEmployeesHttpPatch OnConnectionError(System.Action<RapidResponse<ConnectionError>> action)
        {
            RegisterConnectionError(action);
            return this;
        }

        /// <summary>
        /// This is the only registration with neither a status nor a model type. How it combines
        /// with the status-specific handlers is up to the base class's RegisterResponse.
        /// </summary>
        public PatchEmployeesHttpPatch OnAny(System.Action<RapidResponse> action)
        {
            RegisterResponse(action);
            return this;
        }
    }

    /// <summary>
    /// GETs the employees listed under one user of an employer, optionally paged by limit and
    /// offset. A 200 response can be read as EmployeeList, and 400, 401 and 403 can each be read as
    /// ServiceError or untyped.
    /// </summary>
    public class GetRestrictedEmployeesHttpGet : Request 
    {      
        public GetRestrictedEmployeesHttpGet(BaseApi api) 
        {
            // Two placeholders, so both WithEmployerId and WithUserId feed this path.
            Initialise(api, "/{employerId}/users/{userId}/employees", RestSharp.Method.GET, "Online.Documents");
        }
       
        public GetRestrictedEmployeesHttpGet WithEmployerId(string employerId)
        {      
            RestRequest.AddParameter("employerId", employerId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        public GetRestrictedEmployeesHttpGet WithUserId(string userId)
        {      
            RestRequest.AddParameter("userId", userId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        /// <summary>
        /// On a GET, RestSharp sends GetOrPost parameters in the query string. For example,
        /// WithLimit(20) followed by WithOffset(40) appends limit=20 and offset=40. The nullable
        /// double is formatted through its string form.
        /// </summary>
        public GetRestrictedEmployeesHttpGet WithLimit(double? limit)
        {      
            RestRequest.AddParameter("limit", limit, RestSharp.ParameterType.GetOrPost);
            return this;
        }

        /// <summary>
        /// Limit and offset are independent, and either can be omitted. AddParameter adds to the
        /// request's parameter list, so calling the same With method twice leaves two entries of
        /// that name.
        /// </summary>
        public GetRestrictedEmployeesHttpGet WithOffset(double? offset)
        {      
            RestRequest.AddParameter("offset", offset, RestSharp.ParameterType.GetOrPost);
            return this;
        }

        /// <summary>
        /// Typed success handler. The 200 body is deserialized to EmployeeList before the callback
        /// runs.
        /// </summary>
        public GetRestrictedEmployeesHttpGet OnOK(System.Action<RapidResponse<EmployeeList>> action)
        {
            RegisterResponse<EmployeeList>(Rapid.Status.OK, action);
            return this;
        }

        /// <summary>
        /// Untyped alternative for the same 200 status, for callers that only need the raw
        /// response.
        /// </summary>
        public GetRestrictedEmployeesHttpGet OnOK(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.OK, action);
            return this;
        }

        public GetRestrictedEmployeesHttpGet OnBadRequest(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }

        public GetRestrictedEmployeesHttpGet OnBadRequest(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }

        /// <summary>
        /// The 401 and 403 handler pairs follow the BadRequest pattern: a ServiceError-typed
        /// overload and an untyped one for each status.
        /// </summary>
        public GetRestrictedEmployeesHttpGet OnUnauthorized(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }

        public GetRestrictedEmployeesHttpGet OnUnauthorized(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }

        public GetRestrictedEmployeesHttpGet OnForbidden(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }

        public GetRestrictedEmployeesHttpGet OnForbidden(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }

        public GetRestrictedEmployeesHttpGet OnConnectionError(System.Action<RapidResponse<ConnectionError>> action)
        {
            RegisterConnectionError(action);
            return this;
        }

        public GetRestrictedEmployeesHttpGet OnAny(System.Action<RapidResponse> action)
        {
            RegisterResponse(action);
            return this;
        }
    }

    /// <summary>
    /// GETs one user by employer and user identifiers. Its typed 200 model is RestrictedEmployer,
    /// so a typed OnOK callback receives that shape.
    /// </summary>
    public class GetUserHttpGet : Request 
    {      
        public GetUserHttpGet(BaseApi api) 
        {
            // Same route template as PatchUserHttpPatch and DeleteUserHttpDelete. Only the HTTP
            // method given to Initialise distinguishes the three.
            Initialise(api, "/{employerId}/users/{userId}", RestSharp.Method.GET, "Online.Documents");
        }
       
        public GetUserHttpGet WithEmployerId(string employerId)
        {      
            RestRequest.AddParameter("employerId", employerId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        public GetUserHttpGet WithUserId(string userId)
        {      
            RestRequest.AddParameter("userId", userId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        /// <summary>
        /// The generic argument here decides the deserialization target for a 200 response to this
        /// route.
        /// </summary>
        public GetUserHttpGet OnOK(System.Action<RapidResponse<RestrictedEmployer>> action)
        {
            RegisterResponse<RestrictedEmployer>(Rapid.Status.OK, action);
            return this;
        }

        public GetUserHttpGet OnOK(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.OK, action);
            return this;
        }

        public GetUserHttpGet OnBadRequest(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }

        public GetUserHttpGet OnBadRequest(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }

        public GetUserHttpGet OnUnauthorized(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }

        public GetUserHttpGet OnUnauthorized(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }

        public GetUserHttpGet OnForbidden(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }

        public GetUserHttpGet OnForbidden(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }

        public GetUserHttpGet OnConnectionError(System.Action<RapidResponse<ConnectionError>> action)
        {
            RegisterConnectionError(action);
            return this;
        }

        public GetUserHttpGet OnAny(System.Action<RapidResponse> action)
        {
            RegisterResponse(action);
            return this;
        }
    }

    /// <summary>
    /// PATCHes one user with an IEmployerPatch JSON body. As with the other PATCH requests here,
    /// success is the NoContent status, so no typed success model is offered.
    /// </summary>
    public class PatchUserHttpPatch : Request 
    {      
        public PatchUserHttpPatch(BaseApi api) 
        {
            Initialise(api, "/{employerId}/users/{userId}", RestSharp.Method.PATCH, "Online.Documents");
        }
       
        public PatchUserHttpPatch WithEmployerId(string employerId)
        {      
            RestRequest.AddParameter("employerId", employerId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        public PatchUserHttpPatch WithUserId(string userId)
        {      
            RestRequest.AddParameter("userId", userId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        /// <summary>
        /// Same format-then-body order as the other WithBody methods, with IEmployerPatch as the
        /// body type.
        /// </summary>
        public PatchUserHttpPatch WithBody(IEmployerPatch body)
        {
            RestRequest.RequestFormat = RestSharp.DataFormat.Json;
            RestRequest.AddBody(body);
            return this;
        }

        /// <summary>
        /// The handler for the success status of this update.
        /// </summary>
        public PatchUserHttpPatch OnNoContent(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.NoContent, action);
            return this;
        }

        public PatchUserHttpPatch OnBadRequest(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }

        public PatchUserHttpPatch OnBadRequest(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }

        public PatchUserHttpPatch OnUnauthorized(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }

        public PatchUserHttpPatch OnUnauthorized(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }

        public PatchUserHttpPatch OnForbidden(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }

        public PatchUserHttpPatch OnForbidden(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }

        public PatchUserHttpPatch OnConnectionError(System.Action<RapidResponse<ConnectionError>> action)
        {
            RegisterConnectionError(action);
            return this;
        }

        public PatchUserHttpPatch OnAny(System.Action<RapidResponse> action)
        {
            RegisterResponse(action);
            return this;
        }
    }

    /// <summary>
    /// DELETE on one user, identified solely by the two route segments, so there is no WithBody
    /// method. Success is reported as NoContent.
    /// </summary>
    public class DeleteUserHttpDelete : Request 
    {      
        public DeleteUserHttpDelete(BaseApi api) 
        {
            // The method argument is the only difference from the GET and PATCH initialisation of
            // this route.
            Initialise(api, "/{employerId}/users/{userId}", RestSharp.Method.DELETE, "Online.Documents");
        }
       
        public DeleteUserHttpDelete WithEmployerId(string employerId)
        {      
            RestRequest.AddParameter("employerId", employerId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        public DeleteUserHttpDelete WithUserId(string userId)
        {      
            RestRequest.AddParameter("userId", userId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        /// <summary>
        /// The callback for a successful delete receives an untyped response, because NoContent
        /// carries no body.
        /// </summary>
        public DeleteUserHttpDelete OnNoContent(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.NoContent, action);
            return this;
        }

        public DeleteUserHttpDelete OnBadRequest(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }

        public DeleteUserHttpDelete OnBadRequest(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }

        public DeleteUserHttpDelete OnUnauthorized(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }

        public DeleteUserHttpDelete OnUnauthorized(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }

        public DeleteUserHttpDelete OnForbidden(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }

        public DeleteUserHttpDelete OnForbidden(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }

        public DeleteUserHttpDelete OnConnectionError(System.Action<RapidResponse<ConnectionError>> action)
        {
            RegisterConnectionError(action);
            return this;
        }

        public DeleteUserHttpDelete OnAny(System.Action<RapidResponse> action)
        {
            RegisterResponse(action);
            return this;
        }
    }

    /// <summary>
    /// POSTs a new user under an employer from an IEmployerRegister JSON body. The route has only
    /// the employer placeholder, so there is no WithUserId. A Created response can be read typed as
    /// NewEmployerUser.
    /// </summary>
    public class PostUserHttpPost : Request 
    {      
        public PostUserHttpPost(BaseApi api) 
        {
            Initialise(api, "/{employerId}/users", RestSharp.Method.POST, "Online.Documents");
        }
       
        public PostUserHttpPost WithEmployerId(string employerId)
        {      
            RestRequest.AddParameter("employerId", employerId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        /// <summary>
        /// The body follows the same JSON ordering rule as the PATCH builders. The interface type
        /// here is IEmployerRegister.
        /// </summary>
        public PostUserHttpPost WithBody(IEmployerRegister body)
        {
            RestRequest.RequestFormat = RestSharp.DataFormat.Json;
            RestRequest.AddBody(body);
            return this;
        }

        /// <summary>
        /// Typed Created handler. The 201 body is deserialized into NewEmployerUser, which makes it
        /// the one success model for a POST in this namespace.
        /// </summary>
        public PostUserHttpPost OnCreated(System.Action<RapidResponse<NewEmployerUser>> action)
        {
            RegisterResponse<NewEmployerUser>(Rapid.Status.Created, action);
            return this;
        }

        public PostUserHttpPost OnCreated(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Created, action);
            return this;
        }

        public PostUserHttpPost OnBadRequest(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }

        public PostUserHttpPost OnBadRequest(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }

        public PostUserHttpPost OnUnauthorized(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }

        public PostUserHttpPost OnUnauthorized(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }

        public PostUserHttpPost OnForbidden(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }

        public PostUserHttpPost OnForbidden(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }

        public PostUserHttpPost OnConnectionError(System.Action<RapidResponse<ConnectionError>> action)
        {
            RegisterConnectionError(action);
            return this;
        }

        public PostUserHttpPost OnAny(System.Action<RapidResponse> action)
        {
            RegisterResponse(action);
            return this;
        }
    }

    /// <summary>
    /// Lists an employer's users, with optional limit and offset query values. Handlers are offered
    /// for OK, BadRequest and Forbidden, plus the connection and catch-all registrations. There is
    /// no Unauthorized pair on this type.
    /// </summary>
    public class GetUsersHttpGet : Request 
    {      
        public GetUsersHttpGet(BaseApi api) 
        {
            Initialise(api, "/{employerId}/users", RestSharp.Method.GET, "Online.Documents");
        }
       
        public GetUsersHttpGet WithEmployerId(string employerId)
        {      
            RestRequest.AddParameter("employerId", employerId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        /// <summary>
        /// Like the employee listing, the value goes to the query string on this GET. For example,
        /// WithLimit(10) adds limit=10.
        /// </summary>
        public GetUsersHttpGet WithLimit(double? limit)
        {      
            RestRequest.AddParameter("limit", limit, RestSharp.ParameterType.GetOrPost);
            return this;
        }

        public GetUsersHttpGet WithOffset(double? offset)
        {      
            RestRequest.AddParameter("offset", offset, RestSharp.ParameterType.GetOrPost);
            return this;
        }

        /// <summary>
        /// A 200 response is read here as EmployerList, not the EmployeeList used by the
        /// user-scoped employee listing.
        /// </summary>
        public GetUsersHttpGet OnOK(System.Action<RapidResponse<EmployerList>> action)
        {
            RegisterResponse<EmployerList>(Rapid.Status.OK, action);
            return this;
        }

        public GetUsersHttpGet OnOK(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.OK, action);
            return this;
        }

        public GetUsersHttpGet OnBadRequest(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }

        public GetUsersHttpGet OnBadRequest(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }

        /// <summary>
        /// Forbidden directly follows BadRequest on this type, since no Unauthorized handler is
        /// defined.
        /// </summary>
        public GetUsersHttpGet OnForbidden(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }

        public GetUsersHttpGet OnForbidden(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }

        public GetUsersHttpGet OnConnectionError(System.Action<RapidResponse<ConnectionError>> action)
        {
            RegisterConnectionError(action);
            return this;
        }

        public GetUsersHttpGet OnAny(System.Action<RapidResponse> action)
        {
            RegisterResponse(action);
            return this;
        }
    }

    /// <summary>
    /// POSTs to the employer's register route without a body. This is the only request type here
    /// with a method for setting the Authorization header. Its Created handler is untyped only.
    /// </summary>
    public class PostEmployersHttpPost : Request 
    {      
        public PostEmployersHttpPost(BaseApi api) 
        {
            Initialise(api, "/{employerId}/register", RestSharp.Method.POST, "Online.Documents");
        }

        /// <summary>
        /// A HttpHeader parameter makes RestSharp send the value under the Authorization header
        /// name as given. The argument keeps the capitalized header name instead of camelCase.
        /// </summary>
        public PostEmployersHttpPost WithAuthorization(string Authorization)
        {
            RestRequest.AddParameter("Authorization", Authorization, RestSharp.ParameterType.HttpHeader);
            return this;
        }
       
        public PostEmployersHttpPost WithEmployerId(string employerId)
        {      
            RestRequest.AddParameter("employerId", employerId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        /// <summary>
        /// With no typed overload, a 201 response is read only through the untyped RapidResponse.
        /// </summary>
        public PostEmployersHttpPost OnCreated(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Created, action);
            return this;
        }

        public PostEmployersHttpPost OnBadRequest(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }

        public PostEmployersHttpPost OnBadRequest(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }

        public PostEmployersHttpPost OnUnauthorized(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }

        public PostEmployersHttpPost OnUnauthorized(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }

        public PostEmployersHttpPost OnForbidden(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }

        public PostEmployersHttpPost OnForbidden(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }

        public PostEmployersHttpPost OnConnectionError(System.Action<RapidResponse<ConnectionError>> action)
        {
            RegisterConnectionError(action);
            return this;
        }

        public PostEmployersHttpPost OnAny(System.Action<RapidResponse> action)
        {
            RegisterResponse(action);
            return this;
        }
    }

    /// <summary>
    /// GETs /{employerId}/settings and maps a 200 response to Settings. It shares its route with
    /// PatchEmployerSettingsHttpPatch.
    /// </summary>
    public class GetEmployerSettingsHttpGet : Request 
    {      
        public GetEmployerSettingsHttpGet(BaseApi api) 
        {
            Initialise(api, "/{employerId}/settings", RestSharp.Method.GET, "Online.Documents");
        }
       
        /// <summary>
        /// The single placeholder in this route, so this one call completes the path.
        /// </summary>
        public GetEmployerSettingsHttpGet WithEmployerId(string employerId)
        {      
            RestRequest.AddParameter("employerId", employerId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        /// <summary>
        /// The typed 200 callback receives the body as Settings.
        /// </summary>
        public GetEmployerSettingsHttpGet OnOK(System.Action<RapidResponse<Settings>> action)
        {
            RegisterResponse<Settings>(Rapid.Status.OK, action);
            return this;
        }

        public GetEmployerSettingsHttpGet OnOK(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.OK, action);
            return this;
        }

        public GetEmployerSettingsHttpGet OnBadRequest(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }

        public GetEmployerSettingsHttpGet OnBadRequest(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }

        public GetEmployerSettingsHttpGet OnUnauthorized(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }

        public GetEmployerSettingsHttpGet OnUnauthorized(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }

        public GetEmployerSettingsHttpGet OnForbidden(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }

        public GetEmployerSettingsHttpGet OnForbidden(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }

        public GetEmployerSettingsHttpGet OnConnectionError(System.Action<RapidResponse<ConnectionError>> action)
        {
            RegisterConnectionError(action);
            return this;
        }

        public GetEmployerSettingsHttpGet OnAny(System.Action<RapidResponse> action)
        {
            RegisterResponse(action);
            return this;
        }
    }

    /// <summary>
    /// PATCHes employer settings with an IEmployerSettings JSON body. The success handler is the
    /// untyped NoContent one, so this request has no typed success model.
    /// </summary>
    public class PatchEmployerSettingsHttpPatch : Request 
    {      
        public PatchEmployerSettingsHttpPatch(BaseApi api) 
        {
            Initialise(api, "/{employerId}/settings", RestSharp.Method.PATCH, "Online.Documents");
        }
       
        public PatchEmployerSettingsHttpPatch WithEmployerId(string employerId)
        {      
            RestRequest.AddParameter("employerId", employerId, RestSharp.ParameterType.UrlSegment);
            return this;
        }

        /// <summary>
        /// Setting the format before adding the body keeps the JSON serializer in use for
        /// IEmployerSettings as well.
        /// </summary>
        public PatchEmployerSettingsHttpPatch WithBody(IEmployerSettings body)
        {
            RestRequest.RequestFormat = RestSharp.DataFormat.Json;
            RestRequest.AddBody(body);
            return this;
        }

        public PatchEmployerSettingsHttpPatch OnNoContent(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.NoContent, action);
            return this;
        }

        public PatchEmployerSettingsHttpPatch OnBadRequest(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }

        public PatchEmployerSettingsHttpPatch OnBadRequest(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }

        public PatchEmployerSettingsHttpPatch OnUnauthorized(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }

        public PatchEmployerSettingsHttpPatch OnUnauthorized(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }

        public PatchEmployerSettingsHttpPatch OnForbidden(System.Action<RapidResponse<ServiceError>> action)
        {
            RegisterResponse<ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }

        public PatchEmployerSettingsHttpPatch OnForbidden(System.Action<RapidResponse> action)
        {
            RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }

        public PatchEmployerSettingsHttpPatch OnConnectionError(System.Action<RapidResponse<ConnectionError>> action)
        {
            RegisterConnectionError(action);
            return this;
        }

        /// <summary>
        /// The catch-all registration, present on every request type in this namespace.
        /// </summary>
        public PatchEmployerSettingsHttpPatch OnAny(System.Action<RapidResponse> action)
        {
            RegisterResponse(action);
            return this;
        }
    }
}
