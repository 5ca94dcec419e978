/*
 * Builds a paged GET request for employer companies with chained configuration. The path has no
 * placeholders, so only the optional limit and offset are added. They are GetOrPost parameters,
 * which RestSharp writes into the query string for a GET. The On* methods register callbacks for
 * OK (body as SelectCompany) and for BadRequest and Unauthorized (body as ServiceError), plus a
 * connection-error handler and a status-free handler, each returning the same instance.
 */
namespace Online.Documents
{
        using System;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    public class GetCompaniesHttpGet : Rapid.Request
    {
        public GetCompaniesHttpGet(Rapid.BaseApi api)
        {
            this.Initialise(api, "/employers/companies", Method.GET, "Online.Documents");
        }
        
        /// <summary>
        /// With a limit of 20 and an offset of 40 the request goes out as
        /// /employers/companies?limit=20&amp;offset=40. The parameter is a double?, and a whole
        /// value such as 20 is written without a fraction.
        /// </summary>
        public Online.Documents.GetCompaniesHttpGet WithLimit(double? limit)
        {
            this.RestRequest.AddParameter("limit", limit, ParameterType.GetOrPost);
            return this;
        }
        
        public Online.Documents.GetCompaniesHttpGet WithOffset(double? offset)
        {
            this.RestRequest.AddParameter("offset", offset, ParameterType.GetOrPost);
            return this;
        }
        
        /// <summary>
        /// The typed overload hands the callback a RapidResponse&lt;SelectCompany&gt;. The untyped
        /// one below gets the plain RapidResponse for the same status.
        /// </summary>
        public Online.Documents.GetCompaniesHttpGet OnOK(System.Action<Rapid.RapidResponse<Online.Documents.SelectCompany>> action)
        {
            this.RegisterResponse<Online.Documents.SelectCompany>(Rapid.Status.OK, action);
            return this;
        }
        
        public Online.Documents.GetCompaniesHttpGet OnOK(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.OK, action);
            return this;
        }
        
        public Online.Documents.GetCompaniesHttpGet OnBadRequest(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.GetCompaniesHttpGet OnBadRequest(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.GetCompaniesHttpGet OnUnauthorized(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.GetCompaniesHttpGet OnUnauthorized(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        /// <summary>
        /// Unlike the status handlers, this one is registered without a status code.
        /// </summary>
        public Online.Documents.GetCompaniesHttpGet OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action)
        {
            this.RegisterConnectionError(action);
            return this;
        }
        
        public Online.Documents.GetCompaniesHttpGet OnAny(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterResponse(action);
            return this;
        }
    }
}
