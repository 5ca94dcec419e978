/*
 * Builds a POST request to the approve email endpoint for a user of an employer, carrying an
 * IDocumentNoteApproved payload. The employer and user ids fill path placeholders, WithBody
 * serializes the payload as JSON onto the same RestRequest, and the On* methods register callbacks
 * with the base request by status. Created has only an untyped handler. BadRequest, Unauthorized
 * and Forbidden each offer a typed ServiceError form and an untyped form. Every method returns the
 * instance for chaining.
 */
namespace Online.Documents
{
        using System;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    public class PostDocumentNoteApprovedHttp : Rapid.Request
    {
        public PostDocumentNoteApprovedHttp(Rapid.BaseApi api)
        {
            // Shares the /{employerId}/emails/{userId} prefix with the reject and publish
            // requests; only the last segment and the body type differ.
            this.Initialise(api, "/{employerId}/emails/{userId}/approve", Method.POST, "Online.Documents");
        }
        
        public Online.Documents.PostDocumentNoteApprovedHttp WithEmployerId(string employerId)
        {
            this.RestRequest.AddParameter("employerId", employerId, ParameterType.UrlSegment);
            // With employer 8 the first segment becomes /8/ in the final path.
            return this;
        }
        
        public Online.Documents.PostDocumentNoteApprovedHttp WithUserId(string userId)
        {
            this.RestRequest.AddParameter("userId", userId, ParameterType.UrlSegment);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteApprovedHttp WithBody(Online.Documents.IDocumentNoteApproved body)
        {
            // Set first: AddBody uses the RequestFormat in effect when it is called, so reversing
            // the lines changes how the body is written.
            this.RestRequest.RequestFormat = DataFormat.Json;
            this.RestRequest.AddBody(body);
            return this;
        }
        
        /// <summary>
        /// Only an untyped handler exists for Created; no model type is bound to the success
        /// response.
        /// </summary>
        public Online.Documents.PostDocumentNoteApprovedHttp OnCreated(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Created, action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteApprovedHttp OnBadRequest(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteApprovedHttp OnBadRequest(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteApprovedHttp OnUnauthorized(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteApprovedHttp OnUnauthorized(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteApprovedHttp OnForbidden(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteApprovedHttp OnForbidden(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }
        
        /// <summary>
        /// Connection failures reach this callback as a ConnectionError, without any status code.
        /// </summary>
        public Online.Documents.PostDocumentNoteApprovedHttp OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action)
        {
            this.RegisterConnectionError(action);
            return this;
        }
        
        public Online.Documents.PostDocumentNoteApprovedHttp OnAny(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterResponse(action);
            return this;
        }
    }
}
