/*
 * Builds a GET request for one employee of one employer, addressed by two path placeholders.
 * WithEmployerId and WithEmployeeId each fill one placeholder on the shared RestRequest, and the
 * On* methods register callbacks with the base request. Unlike the claim and company requests,
 * this one has a Forbidden handler but no Unauthorized handler, and it takes no Authorization
 * header. The OK body is typed as Employee.
 */
namespace Online.Documents
{
        using System;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    public class GetEmployeeViewHttpGet : Rapid.Request
    {
        public GetEmployeeViewHttpGet(Rapid.BaseApi api)
        {
            // Both placeholders are filled by name, so the order of the WithEmployerId and
            // WithEmployeeId calls does not matter. With employer 7 and employee 15 the resource
            // becomes /7/employees/15.
            this.Initialise(api, "/{employerId}/employees/{employeeId}", Method.GET, "Online.Documents");
        }
        
        public Online.Documents.GetEmployeeViewHttpGet WithEmployerId(string employerId)
        {
            this.RestRequest.AddParameter("employerId", employerId, ParameterType.UrlSegment);
            return this;
        }
        
        public Online.Documents.GetEmployeeViewHttpGet WithEmployeeId(string employeeId)
        {
            this.RestRequest.AddParameter("employeeId", employeeId, ParameterType.UrlSegment);
            return this;
        }
        
        /// <summary>
        /// Declaring the lambda parameter as RapidResponse&lt;Employee&gt; selects this overload
        /// instead of the untyped one.
        /// </summary>
        public Online.Documents.GetEmployeeViewHttpGet OnOK(System.Action<Rapid.RapidResponse<Online.Documents.Employee>> action)
        {
            this.RegisterResponse<Online.Documents.Employee>(Rapid.Status.OK, action);
            return this;
        }
        
        public Online.Documents.GetEmployeeViewHttpGet OnOK(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.OK, action);
            return this;
        }
        
        public Online.Documents.GetEmployeeViewHttpGet OnBadRequest(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.GetEmployeeViewHttpGet OnBadRequest(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }
        
        /// <summary>
        /// Forbidden responses are delivered with a ServiceError body, the same error type used for
        /// BadRequest.
        /// </summary>
        public Online.Documents.GetEmployeeViewHttpGet OnForbidden(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }
        
        public Online.Documents.GetEmployeeViewHttpGet OnForbidden(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }
        
        public Online.Documents.GetEmployeeViewHttpGet OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action)
        {
            this.RegisterConnectionError(action);
            return this;
        }
        
        public Online.Documents.GetEmployeeViewHttpGet OnAny(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterResponse(action);
            return this;
        }
    }
}
