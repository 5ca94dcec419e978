/*
 * Builds a paged GET request listing an employer's employees. The employer id fills the path
 * placeholder, while limit and offset become query parameters on the same RestRequest, so one
 * instance carries both kinds of parameter. Callbacks are registered per status through the On*
 * methods: OK as EmployeeList, BadRequest and Forbidden as ServiceError, plus connection-error and
 * status-free handlers. Each method returns the instance for chaining.
 */
namespace Online.Documents
{
        using System;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    public class GetEmployeesHttpGet : Rapid.Request
    {
        public GetEmployeesHttpGet(Rapid.BaseApi api)
        {
            // Same path as PostEmployeesHttpPost; only the verb set here tells the two requests
            // apart.
            this.Initialise(api, "/{employerId}/employees", Method.GET, "Online.Documents");
        }
        
        public Online.Documents.GetEmployeesHttpGet WithEmployerId(string employerId)
        {
            this.RestRequest.AddParameter("employerId", employerId, ParameterType.UrlSegment);
            return this;
        }
        
        /// <summary>
        /// With employer 3, limit 50 and offset 100 the request becomes
        /// /3/employees?limit=50&amp;offset=100.
        /// </summary>
        public Online.Documents.GetEmployeesHttpGet WithLimit(double? limit)
        {
            this.RestRequest.AddParameter("limit", limit, ParameterType.GetOrPost);
            return this;
        }
        
        public Online.Documents.GetEmployeesHttpGet WithOffset(double? offset)
        {
            this.RestRequest.AddParameter("offset", offset, ParameterType.GetOrPost);
            return this;
        }
        
        /// <summary>
        /// The OK body is a single EmployeeList rather than an array of Employee values.
        /// </summary>
        public Online.Documents.GetEmployeesHttpGet OnOK(System.Action<Rapid.RapidResponse<Online.Documents.EmployeeList>> action)
        {
            this.RegisterResponse<Online.Documents.EmployeeList>(Rapid.Status.OK, action);
            return this;
        }
        
        public Online.Documents.GetEmployeesHttpGet OnOK(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.OK, action);
            return this;
        }
        
        public Online.Documents.GetEmployeesHttpGet OnBadRequest(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.GetEmployeesHttpGet OnBadRequest(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }
        
        /// <summary>
        /// This listing handles Forbidden but registers no Unauthorized callback.
        /// </summary>
        public Online.Documents.GetEmployeesHttpGet OnForbidden(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }
        
        public Online.Documents.GetEmployeesHttpGet OnForbidden(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }
        
        public Online.Documents.GetEmployeesHttpGet OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action)
        {
            this.RegisterConnectionError(action);
            return this;
        }
        
        public Online.Documents.GetEmployeesHttpGet OnAny(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterResponse(action);
            return this;
        }
    }
}
