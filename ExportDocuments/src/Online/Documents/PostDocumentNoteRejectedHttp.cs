/*
 * Builds a POST request to the reject email endpoint for one user of one employer, with an
 * IDocumentNoteRejected body. WithEmployerId and WithUserId fill the path placeholders, and
 * WithBody sets JSON format and attaches the payload. Each On* method stores a callback with the
 * base request and returns the same instance. The handler set matches the approve request: untyped
 * Created, typed or untyped BadRequest, Unauthorized and Forbidden, plus connection-error and
 * status-free handlers.
 */
namespace Online.Documents
{
        using System;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    public class PostDocumentNoteRejectedHttp : Rapid.Request
    {
        public PostDocumentNoteRejectedHttp(Rapid.BaseApi api)
        {
            // With employer 12 and user 4 the request goes to /12/emails/4/reject. The placeholder
            // names must match the UrlSegment names used below.
            this.Initialise(api, "/{employerId}/emails/{userId}/reject", Method.POST, "Online.Documents");
        }
        
        public Online.Documents.PostDocumentNoteRejectedHttp WithEmployerId(string employerId)
        {
            this.RestRequest.AddParameter("employerId", employerId, ParameterType.UrlSegment);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteRejectedHttp WithUserId(string userId)
        {
            this.RestRequest.AddParameter("userId", userId, ParameterType.UrlSegment);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteRejectedHttp WithBody(Online.Documents.IDocumentNoteRejected body)
        {
            // Must come before AddBody, which serializes with whatever RequestFormat holds at that
            // moment.
            this.RestRequest.RequestFormat = DataFormat.Json;
            this.RestRequest.AddBody(body);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteRejectedHttp OnCreated(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Created, action);
            return this;
        }
        
        /// <summary>
        /// The typed overload delivers the body as ServiceError. A lambda with an explicitly typed
        /// parameter chooses between this and the untyped version.
        /// </summary>
        public Online.Documents.PostDocumentNoteRejectedHttp OnBadRequest(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteRejectedHttp OnBadRequest(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteRejectedHttp OnUnauthorized(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteRejectedHttp OnUnauthorized(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteRejectedHttp OnForbidden(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteRejectedHttp OnForbidden(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteRejectedHttp OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action)
        {
            this.RegisterConnectionError(action);
            return this;
        }
        
        /// <summary>
        /// Takes no status code, unlike the other handler registrations.
        /// </summary>
        public Online.Documents.PostDocumentNoteRejectedHttp OnAny(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterResponse(action);
            return this;
        }
    }
}
