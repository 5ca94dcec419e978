/*
 * Registers an admin by using the AdminDto's access token and the given base URL for the request,
 * and routes both HTTP 200 OK and 202 Accepted responses to one handler, OKAcceptedAction.
 */
using ImportTimesheets.AppServices.Interfaces.DTOs;
using Common.Services;
using Common.Services.Interfaces;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using ExportDocuments.AppServices.Settings;
using System;

namespace ImportTimesheets.AppServices.RequestCommands
{
    // ReSharper disable once ClassWithVirtualMembersNeverInherited.Global
    internal partial class RegisterAdminCommand : TimesheetsBaseCommand
    {
        private readonly AdminDto _request;

        /// <summary>
        /// dto must be non-null, because dto.AccessToken is read for the base constructor call
        /// before the body runs.
        /// </summary>
        public RegisterAdminCommand(IValidationCollection log, IToken token, AdminDto dto, string baseUrl, IProfiler profiler) : base(log, token, dto.AccessToken, baseUrl, profiler)
        {
            _request = dto;

            // A single delegate is registered for both statuses so that OK and Accepted are
            // handled identically.
            Action<Response,int> OKAcceptedResponse = OKAcceptedAction;
            OnHTTPResponse(HttpStatus.OK, OKAcceptedResponse);
            OnHTTPResponse(HttpStatus.Accepted, OKAcceptedResponse);
        }

        public string TokenId { get; set;}
    }
}
