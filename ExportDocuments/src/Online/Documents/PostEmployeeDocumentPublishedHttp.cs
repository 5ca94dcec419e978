/*
 * Builds a POST request to the publish-employee-document email endpoint, the employee-document
 * twin of PostCompanyDocumentPublishedHttp. The employer and user ids fill two path placeholders.
 * WithBody writes an IEmployeeDocumentPublished payload as JSON onto the shared RestRequest.
 * Callbacks are registered per status through the On* methods, and every one returns this, so
 * configuration is a single chain. Created is untyped, while the error statuses can be handled
 * with a ServiceError body.
 */
namespace Online.Documents
{
        using System;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    public class PostEmployeeDocumentPublishedHttp : Rapid.Request
    {
        public PostEmployeeDocumentPublishedHttp(Rapid.BaseApi api)
        {
            // Differs from the company variant only in the final path segment and in the body type
            // accepted by WithBody.
            this.Initialise(api, "/{employerId}/emails/{userId}/publish-employee-document", Method.POST, "Online.Documents");
        }
        
        public Online.Documents.PostEmployeeDocumentPublishedHttp WithEmployerId(string employerId)
        {
            this.RestRequest.AddParameter("employerId", employerId, ParameterType.UrlSegment);
            return this;
        }
        
        public Online.Documents.PostEmployeeDocumentPublishedHttp WithUserId(string userId)
        {
            // The user id fills the second placeholder. With employer 2 and user 6 the path is
            // /2/emails/6/publish-employee-document.
            this.RestRequest.AddParameter("userId", userId, ParameterType.UrlSegment);
            return this;
        }
        
        public Online.Documents.PostEmployeeDocumentPublishedHttp WithBody(Online.Documents.IEmployeeDocumentPublished body)
        {
            // The JSON format has to be in place before AddBody runs, because RestSharp chooses
            // the serializer when the body is added.
            this.RestRequest.RequestFormat = DataFormat.Json;
            this.RestRequest.AddBody(body);
            return this;
        }
        
        /// <summary>
        /// The success status here is Created, not OK, and the handler receives only the untyped
        /// response.
        /// </summary>
        public Online.Documents.PostEmployeeDocumentPublishedHttp OnCreated(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Created, action);
            return this;
        }
        
        public Online.Documents.PostEmployeeDocumentPublishedHttp OnBadRequest(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.PostEmployeeDocumentPublishedHttp OnBadRequest(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.PostEmployeeDocumentPublishedHttp OnUnauthorized(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.PostEmployeeDocumentPublishedHttp OnUnauthorized(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        /// <summary>
        /// Forbidden and Unauthorized are registered separately, each with its own typed and
        /// untyped overloads.
        /// </summary>
        public Online.Documents.PostEmployeeDocumentPublishedHttp OnForbidden(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }
        
        public Online.Documents.PostEmployeeDocumentPublishedHttp OnForbidden(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }
        
        public Online.Documents.PostEmployeeDocumentPublishedHttp OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action)
        {
            this.RegisterConnectionError(action);
            return this;
        }
        
        public Online.Documents.PostEmployeeDocumentPublishedHttp OnAny(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterResponse(action);
            return this;
        }
    }
}
