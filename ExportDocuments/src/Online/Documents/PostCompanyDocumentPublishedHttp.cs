/*
 * Builds a POST request to the publish-company-document email endpoint for a user of an employer.
 * WithEmployerId and WithUserId fill two path placeholders, and WithBody attaches an
 * ICompanyDocumentPublished payload as JSON on the same RestRequest. Success is Created with no
 * typed body, so only an untyped Created handler exists. BadRequest, Unauthorized and Forbidden
 * callbacks can receive ServiceError. Each method returns the instance, so setup can be one chain.
 */
namespace Online.Documents
{
        using System;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    public class PostCompanyDocumentPublishedHttp : Rapid.Request
    {
        public PostCompanyDocumentPublishedHttp(Rapid.BaseApi api)
        {
            // For employer 5 and user 9 the filled resource is
            // /5/emails/9/publish-company-document.
            this.Initialise(api, "/{employerId}/emails/{userId}/publish-company-document", Method.POST, "Online.Documents");
        }
        
        public Online.Documents.PostCompanyDocumentPublishedHttp WithEmployerId(string employerId)
        {
            this.RestRequest.AddParameter("employerId", employerId, ParameterType.UrlSegment);
            return this;
        }
        
        public Online.Documents.PostCompanyDocumentPublishedHttp WithUserId(string userId)
        {
            this.RestRequest.AddParameter("userId", userId, ParameterType.UrlSegment);
            return this;
        }
        
        public Online.Documents.PostCompanyDocumentPublishedHttp WithBody(Online.Documents.ICompanyDocumentPublished body)
        {
            // RequestFormat must be set before AddBody, because RestSharp serializes the body in
            // the format in effect at that call. Swapping the two lines would send the body in the
            // previous format.
            this.RestRequest.RequestFormat = DataFormat.Json;
            this.RestRequest.AddBody(body);
            return this;
        }
        
        /// <summary>
        /// There is no typed Created overload, so the callback sees only the untyped RapidResponse.
        /// </summary>
        public Online.Documents.PostCompanyDocumentPublishedHttp OnCreated(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Created, action);
            return this;
        }
        
        public Online.Documents.PostCompanyDocumentPublishedHttp OnBadRequest(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.PostCompanyDocumentPublishedHttp OnBadRequest(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.PostCompanyDocumentPublishedHttp OnUnauthorized(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.PostCompanyDocumentPublishedHttp OnUnauthorized(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        /// <summary>
        /// Besides BadRequest and Unauthorized, this request also takes a Forbidden handler with a
        /// ServiceError body.
        /// </summary>
        public Online.Documents.PostCompanyDocumentPublishedHttp OnForbidden(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }
        
        public Online.Documents.PostCompanyDocumentPublishedHttp OnForbidden(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }
        
        public Online.Documents.PostCompanyDocumentPublishedHttp OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action)
        {
            // Takes no status code; connection failures reach the callback as a ConnectionError.
            this.RegisterConnectionError(action);
            return this;
        }
        
        public Online.Documents.PostCompanyDocumentPublishedHttp OnAny(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterResponse(action);
            return this;
        }
    }
}
