/*
 * Builds an admin registration command that takes its access token from the AdminDTO and otherwise
 * leaves request construction, sending and response handling empty.
 */
using SDK.API.Interfaces;
using SDK.CrossCutting;
using Common.Services;
using Common.Services.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Settings;
using System;

namespace ExportDocuments.AppServices.RequestCommands
{
    /// <summary>
    /// Sends no request, since CallRequest returns null; it only registers the same handler for
    /// both OK and Accepted.
    /// </summary>
    internal class RegisterAdminCommand : ExportDocumentsBaseCommand
    {
        private readonly AdminDTO _request;
        public string TokenId { get; set; }

        /// <summary>
        /// The dto must not be null, because its AccessToken is read while the base constructor is
        /// called.
        /// </summary>
        public RegisterAdminCommand(IValidationCollection log, IToken token, AdminDTO dto, string baseUrl, IProfiler profiler) :
            base(log, token, dto.AccessToken, baseUrl, profiler)
        {
            _request = dto;
            // One delegate instance is shared by both status registrations, so they run identical
            // code.
            var addResponse = new Action<Response, int>(OKAcceptedAction);
            OnHTTPResponse(HttpStatus.OK, addResponse);
            OnHTTPResponse(HttpStatus.Accepted, addResponse);
        }

        protected override void ConstructRequest()
        {
        }

        protected override Response CallRequest()
        {
            return null;
        }

        protected void OKAcceptedAction(Response response, int attempt)
        {
        }
    }
}
