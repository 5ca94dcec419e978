/*
 * Builds a GET request for an employer's basic claims and lets the caller attach parameters and
 * per-status handlers through chained calls. The constructor fixes the path and verb.
 * WithEmployerId fills the path placeholder and WithAuthorization adds a header, both on the same
 * underlying RestRequest. Each On* method registers a callback with the base request and returns
 * the same instance, so setup reads as one fluent chain. OK handlers get the body as Claim, and
 * BadRequest and Unauthorized handlers get it as ServiceError.
 */
namespace Online.Documents
{
        using System;
    using System.Net;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    public class GetClaimsHttpGetBasic : Rapid.Request
    {
        public GetClaimsHttpGetBasic(Rapid.BaseApi api)
        {
            // RestSharp replaces the {employerId} placeholder with the UrlSegment parameter of the
            // same name, so the two spellings must stay identical.
            this.Initialise(api, "/{employerId}/claims/basic", Method.GET, "Online.Documents");
        }
        
        public Online.Documents.GetClaimsHttpGetBasic WithEmployerId(string employerId)
        {
            // The value is substituted into the path. For an id such as 42 the resource becomes
            // /42/claims/basic.
            this.RestRequest.AddParameter("employerId", employerId, ParameterType.UrlSegment);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetBasic WithAuthorization(string Authorization)
        {
            // Sent as a raw HTTP header with the value exactly as given, so any scheme word must
            // already be part of the string.
            this.RestRequest.AddParameter("Authorization", Authorization, ParameterType.HttpHeader);
            return this;
        }
        
        /// <summary>
        /// Each status has two overloads that differ only in the delegate's parameter type. Writing
        /// out the lambda parameter's type chooses between the typed and the untyped registration.
        /// </summary>
        public Online.Documents.GetClaimsHttpGetBasic OnOK(System.Action<Rapid.RapidResponse<Online.Documents.Claim>> action)
        {
            this.RegisterResponse<Online.Documents.Claim>(Rapid.Status.OK, action);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetBasic OnOK(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.OK, action);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetBasic OnBadRequest(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetBasic OnBadRequest(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetBasic OnUnauthorized(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetBasic OnUnauthorized(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        /// <summary>
        /// Registered without a status code, unlike the other handlers, and the callback's response
        /// carries a ConnectionError.
        /// </summary>
        public Online.Documents.GetClaimsHttpGetBasic OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action)
        {
            this.RegisterConnectionError(action);
            return this;
        }
        
        public Online.Documents.GetClaimsHttpGetBasic OnAny(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterResponse(action);
            return this;
        }
    }
}
