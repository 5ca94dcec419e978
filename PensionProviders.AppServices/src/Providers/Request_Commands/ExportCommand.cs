/*
 * Sends an export request for one provider and records the accepted result as an export event.
 * Each constructor stores the request settings and registers AcceptedAction for an Accepted HTTP
 * status. ConstructRequest builds the export uri and a JSON ImportExportRequest body, which
 * CallRequest posts with the access token, so ConstructRequest must run first. AcceptedAction
 * finds or creates the ExportEvent for the returned request id and saves it with the response
 * status.
 */
using System;
using Common.Services;
using PensionProviders.AppServices.Providers.Json;
using PensionProviders.AppServices.Providers.Uris;
using SDK.API.Interfaces;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace PensionProviders.AppServices.Providers.Request_Commands
{
	internal class ExportCommand : PensionProvidersBaseCommand
	{
		private readonly RequestType _requestType;

		private readonly string _provider;

		private readonly ExportResponse _exportResponse;

		private readonly DateTime _processDate;

		private readonly string _folder;

		/// <summary>
		/// Chains to the string-provider constructor, passing provider.name.
		/// </summary>
		public ExportCommand(IValidationCollection log, IToken token, DateTime processDate, AppServices.Interfaces.ExportDTO dto, ProviderInfo provider, ExportResponse exportResponse, RequestType requestType, string baseUrl, IProfiler profiler, Persistence.PensionProvidersRepository persister)
			: this(log, token, processDate, dto, provider.name, exportResponse, requestType, baseUrl, profiler, persister)
		{
			OnHTTPResponse(HttpStatus.Accepted, AcceptedAction);
		}

		public ExportCommand(IValidationCollection log, IToken token, DateTime processDate, AppServices.Interfaces.ExportDTO dto, string provider, ExportResponse exportResponse, RequestType requestType, string baseUrl, IProfiler profiler, Persistence.PensionProvidersRepository persister)
			: base(log, token, dto.AccessToken, dto.DataSetId, baseUrl, profiler, persister)
		{
			_requestType = requestType;
			_provider = provider.ToLowerInvariant();
			_exportResponse = exportResponse;
			_processDate = processDate;
			_folder = dto.DriveFolder;
			OnHTTPResponse(HttpStatus.Accepted, AcceptedAction);
		}

		/// <summary>
		/// Takes the provider from the DTO and sets no export response, so events created by
		/// AcceptedAction get a null Validation.
		/// </summary>
		public ExportCommand(IValidationCollection log, IToken token, DateTime processDate, AppServices.Interfaces.ExportDTO dto, RequestType requestType, string baseUrl, IProfiler profiler, Persistence.PensionProvidersRepository persister) : base(log, token, dto.AccessToken,
			dto.DataSetId, baseUrl, profiler, persister)
		{
			_requestType = requestType;
			_provider = dto.Provider.ToLowerInvariant();
			_processDate = processDate;
			_folder = dto.DriveFolder;

			OnHTTPResponse(HttpStatus.Accepted, AcceptedAction);
		}

		protected override void ConstructRequest()
		{
			_uri = new export
			{
				url = Url,
				datasetId = _datasetId
			};

			var request = new ImportExportRequest
			{
				provider = _provider,
				type = _requestType,
				date = _processDate,
				folderName = _folder,
				Compression = CompressionType.Zip.Description()
			};
			_body = Common.Services.Convert.ToJson(request, false);
		}

		protected override Response CallRequest()
		{
			return new RequestHandler(_profiler).SendRequest(_accessToken, _uri, Verb.POST, _body);
		}

		protected void AcceptedAction(Response response, int attempt)
		{
			StatusAcceptedResponse responseData = Common.Services.Convert.FromJson<StatusAcceptedResponse>(response.Result, true);
			// Guid.Parse throws if the response requestId is not a valid GUID; an event already
			// stored under that id is reused with its existing fields unchanged.
			var output = Persister.DataProxy.GetExportEvent(Guid.Parse(responseData.requestId));
			if (output == null)
			{
				output = new ExportEvent();
				output.RequestID = Guid.Parse(responseData.requestId);
				output.EventType = _requestType;
				output.Provider = _provider;
				output.StatusUrl = responseData.statusUrl;
				output.Folder = _folder;
				output.Validation = _exportResponse;
				output.Instance = responseData;
			}

			// Status is set on both new and found events, so a repeated Accepted response for a
			// known request id changes only that event's status.
			output.Status = response.status;
			Persister.Repository.AddOrUpdate(output);
		}
	}
}
