 /*
  * Builds six chainable HTTP requests against a group's drive: fetch, delete, complete upload,
  * track upload, cancel upload and move a file. Each constructor passes a route template, an HTTP
  * method and the label "Employee.Self.Service" to Rapid.Request.Initialise. The With* methods
  * then add route values, headers, form values or a JSON body to the inherited RestRequest. The
  * On* methods register callbacks keyed by response status, by connection error or for any
  * response. Every With* and On* method returns the same instance, so a caller can configure a
  * whole request in one expression before handing it to the sending code in Rapid.Request.
  */
 namespace Employee.Self.Service
{
	/// <summary>
	/// GET for one file in a group's drive; an OK response can be handled as a File or untyped.
	/// </summary>
	public class GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename  : Rapid.Request
	{
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename(Rapid.BaseApi api){
					// The template mixes braced tokens ({organisationId}, {companyId}, {groupId})
					// with the colon-prefixed segments ":parentFolderPath" and ":fileName"; the
					// With* methods below register values under exactly these spellings.
					base.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}/drive/:parentFolderPath/:fileName", RestSharp.Method.GET, "Employee.Self.Service");
		}

		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename WithOrganisationId(string organisationId)
		{
			// UrlSegment parameters are substituted by RestSharp for the braced token of the same
			// name when the URL is built, so the name must match the template character for
			// character.
			RestRequest.AddParameter("organisationId", organisationId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename WithCompanyId(string companyId)
		{
			RestRequest.AddParameter("companyId", companyId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename WithGroupId(string groupId)
		{
			RestRequest.AddParameter("groupId", groupId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename WithParentFolderPath(string parentFolderPath)
		{
			// Registered under the name ":parentFolderPath", colon included, the same spelling the
			// route template uses for this segment.
			RestRequest.AddParameter(":parentFolderPath", parentFolderPath, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename WithFileName(string fileName)
		{
			// Named ":fileName" with the colon, as in this request's template, unlike the braced
			// {fileName} used by the complete and track upload requests.
			RestRequest.AddParameter(":fileName", fileName, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		/// <summary>
		/// Registers the OK callback with File as the response type argument, so the handler
		/// receives a RapidResponse&lt;File&gt; rather than an untyped one.
		/// </summary>
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename OnOK(System.Action<Rapid.RapidResponse<File>> action){
			base.RegisterResponse<File>(Rapid.Status.OK, action);
			return this;
		}

		/// <summary>
		/// Untyped overload for the same OK status, for callers that only need the raw response.
		/// </summary>
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename OnOK(System.Action<Rapid.RapidResponse> action){
			base.RegisterUntypedResponse(Rapid.Status.OK, action);
			return this;
		}

		/// <summary>
		/// Connection errors are registered apart from any status code, and the callback receives a
		/// Rapid.ConnectionError payload.
		/// </summary>
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action){
			base.RegisterConnectionError(action);
			return this;
		}
		/// <summary>
		/// Registers a callback through the overload that takes no status, unlike the
		/// status-specific handlers above.
		/// </summary>
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFilename OnAny(System.Action<Rapid.RapidResponse> action){
			base.RegisterResponse(action);
			return this;
		}
	}
}
namespace Employee.Self.Service
{
	/// <summary>
	/// DELETE on the same route and with the same route parameters as the GET; only NoContent has a
	/// dedicated handler, and it is untyped.
	/// </summary>
	public class DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename  : Rapid.Request
	{
		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename(Rapid.BaseApi api){
					base.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}/drive/:parentFolderPath/:fileName", RestSharp.Method.DELETE, "Employee.Self.Service");
		}

		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename WithOrganisationId(string organisationId)
		{
			RestRequest.AddParameter("organisationId", organisationId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename WithCompanyId(string companyId)
		{
			RestRequest.AddParameter("companyId", companyId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename WithGroupId(string groupId)
		{
			RestRequest.AddParameter("groupId", groupId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename WithParentFolderPath(string parentFolderPath)
		{
			RestRequest.AddParameter(":parentFolderPath", parentFolderPath, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename WithFileName(string fileName)
		{
			RestRequest.AddParameter(":fileName", fileName, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		/// <summary>
		/// NoContent carries no body, so only an untyped callback is offered.
		/// </summary>
		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename OnNoContent(System.Action<Rapid.RapidResponse> action){
			base.RegisterUntypedResponse(Rapid.Status.NoContent, action);
			return this;
		}

		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action){
			base.RegisterConnectionError(action);
			return this;
		}
		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFilename OnAny(System.Action<Rapid.RapidResponse> action){
			base.RegisterResponse(action);
			return this;
		}
	}
}
namespace Employee.Self.Service
{
	/// <summary>
	/// POST that completes an upload; the template uses braced {fileName} and carries trackingId in
	/// its query string, and the request adds an Authorization header.
	/// </summary>
	public class PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload  : Rapid.Request
	{
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload(Rapid.BaseApi api){
					// trackingId sits after the "?" yet is filled as a UrlSegment; RestSharp
					// replaces the braced token wherever it appears in the resource string, query
					// part included.
					base.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}/drive/{fileName}/$service/completeUpload?trackingId={trackingId}", RestSharp.Method.POST, "Employee.Self.Service");
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload WithOrganisationId(string organisationId)
		{
			RestRequest.AddParameter("organisationId", organisationId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload WithCompanyId(string companyId)
		{
			RestRequest.AddParameter("companyId", companyId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload WithGroupId(string groupId)
		{
			RestRequest.AddParameter("groupId", groupId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload WithParentFolderPath(string parentFolderPath)
		{
			RestRequest.AddParameter(":parentFolderPath", parentFolderPath, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload WithFileName(string fileName)
		{
			// Named "fileName" without a colon, matching the braced {fileName} in this template.
			RestRequest.AddParameter("fileName", fileName, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload WithTrackingId(string trackingId)
		{
			// Fills the {trackingId} token in the query part of the template.
			RestRequest.AddParameter("trackingId", trackingId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

        public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload WithAuthorization(string Authorization)
        {
            // An HttpHeader parameter is sent as the Authorization request header for this request
            // only.
            RestRequest.AddParameter("Authorization", Authorization, RestSharp.ParameterType.HttpHeader);
            return this;
        }

        /// <summary>
        /// Accepted is the status this request can handle typed; the body is exposed as
        /// CompleteUploadResponse.
        /// </summary>
        public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload OnAccepted(System.Action<Rapid.RapidResponse<CompleteUploadResponse>> action){
			base.RegisterResponse<CompleteUploadResponse>(Rapid.Status.Accepted, action);
			return this;
		}

		/// <summary>
		/// Untyped overload for the same Accepted status.
		/// </summary>
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload OnAccepted(System.Action<Rapid.RapidResponse> action){
			base.RegisterUntypedResponse(Rapid.Status.Accepted, action);
			return this;
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action){
			base.RegisterConnectionError(action);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload OnAny(System.Action<Rapid.RapidResponse> action){
			base.RegisterResponse(action);
			return this;
		}
	}
}
namespace Employee.Self.Service
{
	/// <summary>
	/// HEAD that polls an upload's progress by tracking id; HEAD responses carry no body, so all
	/// three status handlers (Created, Accepted, NoContent) are untyped.
	/// </summary>
	public class HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload  : Rapid.Request
	{
		public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload(Rapid.BaseApi api){
					// Same shape as the complete-upload template: braced {fileName} plus
					// {trackingId} in the query string.
					base.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}/drive/{fileName}/$service/trackUpload?trackingId={trackingId}", RestSharp.Method.HEAD, "Employee.Self.Service");
		}

		public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload WithOrganisationId(string organisationId)
		{
			RestRequest.AddParameter("organisationId", organisationId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload WithCompanyId(string companyId)
		{
			RestRequest.AddParameter("companyId", companyId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload WithGroupId(string groupId)
		{
			RestRequest.AddParameter("groupId", groupId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload WithParentFolderPath(string parentFolderPath)
		{
			RestRequest.AddParameter(":parentFolderPath", parentFolderPath, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload WithFileName(string fileName)
		{
			RestRequest.AddParameter("fileName", fileName, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload WithTrackingId(string trackingId)
		{
			RestRequest.AddParameter("trackingId", trackingId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

        public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload WithAuthorization(string Authorization)
        {
            // Sent as the Authorization request header, as in the complete-upload request.
            RestRequest.AddParameter("Authorization", Authorization, RestSharp.ParameterType.HttpHeader);
            return this;
        }

        /// <summary>
        /// Each status gets its own callback, so a caller can tell apart the Created, Accepted and
        /// NoContent outcomes of the poll.
        /// </summary>
        public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload OnCreated(System.Action<Rapid.RapidResponse> action){
			base.RegisterUntypedResponse(Rapid.Status.Created, action);
			return this;
		}

		public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload OnAccepted(System.Action<Rapid.RapidResponse> action){
			base.RegisterUntypedResponse(Rapid.Status.Accepted, action);
			return this;
		}

		public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload OnNoContent(System.Action<Rapid.RapidResponse> action){
			base.RegisterUntypedResponse(Rapid.Status.NoContent, action);
			return this;
		}

		public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action){
			base.RegisterConnectionError(action);
			return this;
		}
		public HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload OnAny(System.Action<Rapid.RapidResponse> action){
			base.RegisterResponse(action);
			return this;
		}
	}
}
namespace Employee.Self.Service
{
	/// <summary>
	/// POST that cancels an upload; unlike the complete and track requests it uses the
	/// colon-prefixed segments and sends the tracking id as a parameter rather than in the
	/// template.
	/// </summary>
	public class PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload  : Rapid.Request
	{
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload(Rapid.BaseApi api){
					base.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}/drive/:parentFolderPath/:fileName/$service/cancelUpload", RestSharp.Method.POST, "Employee.Self.Service");
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload WithOrganisationId(string organisationId)
		{
			RestRequest.AddParameter("organisationId", organisationId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload WithCompanyId(string companyId)
		{
			RestRequest.AddParameter("companyId", companyId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload WithGroupId(string groupId)
		{
			RestRequest.AddParameter("groupId", groupId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload WithParentFolderPath(string parentFolderPath)
		{
			RestRequest.AddParameter(":parentFolderPath", parentFolderPath, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload WithFileName(string fileName)
		{
			RestRequest.AddParameter(":fileName", fileName, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload WithTrackingID(string trackingID)
		{
			// GetOrPost on a POST makes RestSharp send trackingID as a form value in the body
			// rather than in the URL; the spelling here is "trackingID" with a capital D.
			RestRequest.AddParameter("trackingID", trackingID, RestSharp.ParameterType.GetOrPost);
			return this;
		}

		/// <summary>
		/// NoContent is the only status with a dedicated handler here.
		/// </summary>
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload OnNoContent(System.Action<Rapid.RapidResponse> action){
			base.RegisterUntypedResponse(Rapid.Status.NoContent, action);
			return this;
		}

		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action){
			base.RegisterConnectionError(action);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCancelupload OnAny(System.Action<Rapid.RapidResponse> action){
			base.RegisterResponse(action);
			return this;
		}
	}
}
namespace Employee.Self.Service
{
	/// <summary>
	/// PATCH that moves a file; the target is described by a File object sent as the JSON body.
	/// </summary>
	public class PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove  : Rapid.Request
	{
		public PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove(Rapid.BaseApi api){
					base.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}/drive/:parentFolderPath/:fileName/$service/move", RestSharp.Method.PATCH, "Employee.Self.Service");
		}
		public PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove WithBody(Employee.Self.Service.File body)
		{
				// RequestFormat is set before AddBody because RestSharp picks the serializer from
				// the format when the body is added; reversing these two lines would serialise
				// with the previous format.
				RestRequest.RequestFormat = RestSharp.DataFormat.Json;
				RestRequest.AddBody(body);
			return this;
		}

		public PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove WithOrganisationId(string organisationId)
		{
			RestRequest.AddParameter("organisationId", organisationId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove WithCompanyId(string companyId)
		{
			RestRequest.AddParameter("companyId", companyId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove WithGroupId(string groupId)
		{
			RestRequest.AddParameter("groupId", groupId, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove WithParentFolderPath(string parentFolderPath)
		{
			RestRequest.AddParameter(":parentFolderPath", parentFolderPath, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		public PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove WithFileName(string fileName)
		{
			RestRequest.AddParameter(":fileName", fileName, RestSharp.ParameterType.UrlSegment);
			return this;
		}

		/// <summary>
		/// OK is handled untyped only; no response type is declared for the move.
		/// </summary>
		public PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove OnOK(System.Action<Rapid.RapidResponse> action){
			base.RegisterUntypedResponse(Rapid.Status.OK, action);
			return this;
		}

		public PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove OnConnectionError(System.Action<Rapid.RapidResponse<Rapid.ConnectionError>> action){
			base.RegisterConnectionError(action);
			return this;
		}
		public PatchOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceMove OnAny(System.Action<Rapid.RapidResponse> action){
			base.RegisterResponse(action);
			return this;
		}
	}
}
