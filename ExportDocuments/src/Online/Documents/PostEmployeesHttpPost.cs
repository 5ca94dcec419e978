/*
 * Builds a POST request that uploads employees for an employer. The employer id fills the path
 * placeholder, WithAuthorization adds a header and WithBody attaches an IEmployeeUpload payload as
 * JSON, all on the same RestRequest. The On* methods register status callbacks with the base
 * request: untyped Created on success, typed or untyped BadRequest, Unauthorized and Forbidden,
 * plus connection-error and status-free handlers. Each returns the instance.
 */
namespace Online.Documents
{
        using System;
    using System.Net;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    public class PostEmployeesHttpPost : Rapid.Request
    {
        public PostEmployeesHttpPost(Rapid.BaseApi api)
        {
            // Same path as GetEmployeesHttpGet; the POST verb alone separates this request from
            // the listing request.
            this.Initialise(api, "/{employerId}/employees", Method.POST, "Online.Documents");
        }
        
        public Online.Documents.PostEmployeesHttpPost WithEmployerId(string employerId)
        {
            this.RestRequest.AddParameter("employerId", employerId, ParameterType.UrlSegment);
            return this;
        }
        
        public Online.Documents.PostEmployeesHttpPost WithAuthorization(string Authorization)
        {
            // Among these requests, only this one and the two claim GETs take an Authorization
            // header. The value is sent exactly as passed.
            this.RestRequest.AddParameter("Authorization", Authorization, ParameterType.HttpHeader);
            return this;
        }
        
        public Online.Documents.PostEmployeesHttpPost WithBody(Online.Documents.IEmployeeUpload body)
        {
            // Setting the format first makes AddBody serialize the upload as JSON. With the lines
            // swapped, the body would use whatever format was in effect before.
            this.RestRequest.RequestFormat = DataFormat.Json;
            this.RestRequest.AddBody(body);
            return this;
        }
        
        /// <summary>
        /// Success yields Created with no typed model, so only an untyped callback is offered.
        /// </summary>
        public Online.Documents.PostEmployeesHttpPost OnCreated(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Created, action);
            return this;
        }
        
        public Online.Documents.PostEmployeesHttpPost OnBadRequest(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.PostEmployeesHttpPost OnBadRequest(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.BadRequest, action);
            return this;
        }
        
        public Online.Documents.PostEmployeesHttpPost OnUnauthorized(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.PostEmployeesHttpPost OnUnauthorized(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Unauthorized, action);
            return this;
        }
        
        public Online.Documents.PostEmployeesHttpPost OnForbidden(System.Action<Rapid.RapidResponse<Online.Documents.ServiceError>> action)
        {
            this.RegisterResponse<Online.Documents.ServiceError>(Rapid.Status.Forbidden, action);
            return this;
        }
        
        public Online.Documents.PostEmployeesHttpPost OnForbidden(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterUntypedResponse(Rapid.Status.Forbidden, action);
            return this;
        }
        
        /// <summary>
        /// Registered without a status; the callback's response carries a ConnectionError.
        /// </summary>
        public Online.Documents.PostEmployeesHttpPost OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action)
        {
            this.RegisterConnectionError(action);
            return this;
        }
        
        public Online.Documents.PostEmployeesHttpPost OnAny(System.Action<Rapid.RapidResponse> action)
        {
            this.RegisterResponse(action);
            return this;
        }
    }
}
