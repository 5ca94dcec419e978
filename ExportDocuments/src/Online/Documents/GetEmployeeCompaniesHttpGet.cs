/*
 * Builds a paged GET request for /employees/companies, the employee-side counterpart of the
 * employer company listing. Configuration happens on one instance through chained calls. WithLimit
 * and WithOffset add query parameters to the shared RestRequest, and the On* methods register
 * callbacks with the base request by status. A successful response is delivered as SelectCompany,
 * and BadRequest and Unauthorized responses as ServiceError.
 */
namespace Online.Documents
{
        using System;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    public class GetEmployeeCompaniesHttpGet : Rapid.Request
    {
        public GetEmployeeCompaniesHttpGet(Rapid.BaseApi api)
        {
            this.Initialise(api, "/employees/companies", Method.GET, "Online.Documents");
        }
        
        public Online.Documents.GetEmployeeCompaniesHttpGet WithLimit(double? limit)
        {
            // On a GET, a GetOrPost parameter becomes a query string entry. Leaving out this call
            // means limit never appears in the URL.
            this.RestRequest.AddParameter("limit", limit, ParameterType.GetOrPost);
            return this;
        }
        
        public Online.Documents.GetEmployeeCompaniesHttpGet WithOffset(double? offset)
        {
            // Offset is independent of limit. With offset 10 and no limit the URL is
            // /employees/companies?offset=10.
            this.RestRequest.AddParameter("offset", offset, ParameterType.GetOrPost);
            return this;
        }
        
        /// <summary>
        /// Typed and untyped OK overloads coexist. Declaring the lambda parameter as
        /// RapidResponse&lt;SelectCompany&gt; picks this one.
        /// </summary>
        public Online.Documents.GetEmployeeCompaniesHttpGet OnOK(System.Action<Rapid.RapidResponse<Online.Documents.SelectCompany>> action)
        {
            this.RegisterResponse<Online.Documents.SelectCompany>(Rapid.Status.OK, action);
            return this;
        }
        
        public Online.Documents.GetEmployeeCompaniesHttpGet OnOK(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.OK, action);
            return this;
        }
        
        public Online.Documents.GetEmployeeCompaniesHttpGet OnBadRequest(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.GetEmployeeCompaniesHttpGet OnBadRequest(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.GetEmployeeCompaniesHttpGet OnUnauthorized(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.GetEmployeeCompaniesHttpGet OnUnauthorized(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.GetEmployeeCompaniesHttpGet OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action)
        {
            this.RegisterConnectionError(action);
            return this;
        }
        
        /// <summary>
        /// Registered with no status code, unlike each status-specific method above.
        /// </summary>
        public Online.Documents.GetEmployeeCompaniesHttpGet OnAny(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterResponse(action);
            return this;
        }
    }
}
