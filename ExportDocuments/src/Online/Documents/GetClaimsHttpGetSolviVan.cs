/*
 * Builds a fluent GET request for an employer's solvivan claims, configured entirely through
 * chained calls on one instance. The constructor sets path and verb. The With* methods add the
 * employer id as a path segment and an Authorization header to the shared RestRequest. The On*
 * methods hand callbacks to the base class, keyed by status code. Every method returns this, so
 * parameters and handlers can be added in any order.
 */
namespace Online.Documents
{
        using System;
    using System.Net;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    /// <summary>
    /// GET request for the solvivan claims of an employer. Apart from the path it matches
    /// GetClaimsHttpGetBasic, with OK, BadRequest, Unauthorized and connection error handlers.
    /// </summary>
    public class GetClaimsHttpGetSolviVan : Rapid.Request
    {
        public GetClaimsHttpGetSolviVan(Rapid.BaseApi api)
        {
            // The name inside the braces must match the UrlSegment name used by WithEmployerId for
            // RestSharp to substitute it.
            this.Initialise(api, "/{employerId}/claims/solvivan", Method.GET, "Online.Documents");
        }
        
        public Online.Documents.GetClaimsHttpGetSolviVan WithEmployerId(string employerId)
        {
            // For an id such as 42 the resource becomes /42/claims/solvivan.
            this.RestRequest.AddParameter("employerId", employerId, ParameterType.UrlSegment);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetSolviVan WithAuthorization(string Authorization)
        {
            // The header value goes out unchanged, so the caller supplies the whole credential
            // string.
            this.RestRequest.AddParameter("Authorization", Authorization, ParameterType.HttpHeader);
            return this;
        }
        
        /// <summary>
        /// Chosen over the untyped overload when the lambda's parameter is declared as
        /// RapidResponse&lt;Claim&gt;.
        /// </summary>
        public Online.Documents.GetClaimsHttpGetSolviVan OnOK(System.Action<Rapid.RapidResponse<Online.Documents.Claim>> action)
        {
            this.RegisterResponse<Online.Documents.Claim>(Rapid.Status.OK, action);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetSolviVan OnOK(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.OK, action);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetSolviVan OnBadRequest(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetSolviVan OnBadRequest(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetSolviVan OnUnauthorized(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetSolviVan OnUnauthorized(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        /// <summary>
        /// Takes no status code. The callback's response carries a ConnectionError instead of a
        /// service body.
        /// </summary>
        public Online.Documents.GetClaimsHttpGetSolviVan OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action)
        {
            this.RegisterConnectionError(action);
            return this;
        }
        
        /// <summary>
        /// Registered without any status, in contrast to every other handler here.
        /// </summary>
        public Online.Documents.GetClaimsHttpGetSolviVan OnAny(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterResponse(action);
            return this;
        }
    }
}
