namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    #pragma warning disable 108
    #pragma warning disable 1591
    using System = global::System;

#if ALL_GENERATED_MODELS
    public partial class ErmClient: global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.IErmClient, global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.IAtlasClient
    {
        /// <summary>
        /// Deletes one attachment of a contact. Both 202 and 204 count as success and return only
        /// the status and headers. Every other status is thrown as an ApiException.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse> V1TenantContactsAttachmentsDeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid contactId, global::System.Guid attachmentId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The HttpClient is shared, not owned here. disposeClient_ stays false, so the finally
            // block never disposes it.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The idempotency key is required. A null key throws before any request is
                    // built or sent. An empty string passes this check and is sent as an empty
                    // header.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");

                    // TryAddWithoutValidation skips header-format checks, so the key value is sent
                    // as given.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));

                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/contacts/{contactId}/attachments/{attachmentId}"
                    urlBuilder_.Append("v1/tenant/");
                    // Each id is escaped, so it can only ever fill one path segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/contacts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(contactId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/attachments/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(attachmentId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // This first hook receives the builder, so it can still change the URL before
                    // it is fixed. The second hook runs after RequestUri is set and sees the final
                    // string. Keep this order.
                    PrepareRequest(client_, request_, urlBuilder_);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute lets an empty _baseUrl produce a relative URI. The
                    // HttpClient's BaseAddress must then resolve it, or SendAsync fails.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    PrepareRequest(client_, request_, url_);

                    // ResponseHeadersRead returns as soon as the headers arrive and leaves the
                    // body unread on the connection. The response must therefore be disposed on
                    // every path, which the finally block below does.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // This flag is never cleared, so the response is always disposed when the
                    // method leaves, including when it throws.
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers and content headers are merged into one dictionary for
                        // the result or the exception.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;

                        // Content headers are copied second, so they replace any response header
                        // with the same name.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // This hook sees the response before the status is checked, so it runs for
                        // error statuses as well.
                        ProcessResponse(client_, response_);

                        var status_ = (int)response_.StatusCode;
                        // For a delete, 202 (accepted) counts as success, the same as 204. Neither
                        // reads a body.
                        if (status_ == 202)
                        {
                            return new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse(status_, headers_);
                        }
                        else
                        if (status_ == 204)
                        {
                            return new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse(status_, headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Error bodies are read as Response27. If the body deserializes to
                            // null, a plain ApiException is thrown instead of the typed one, and
                            // the raw text is kept.
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 409)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // A 409 means the service refused to delete the attachment in its
                            // current state.
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Conflict. Attachment cannot be deleted.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // For any status not listed above, the raw body is kept as text. It is
                            // null when there is no content.
                            var responseText_ = (response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false));
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// This overload cannot be cancelled, because it passes CancellationToken.None.
        /// </summary>
        public virtual global::System.Threading.Tasks.Task<global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse<Response5>> V1TenantContactsAttachmentsContentsGetAsync(global::System.Guid tenantId, global::System.Guid contactId, global::System.Guid attachmentId)
        {
            return V1TenantContactsAttachmentsContentsGetAsync(tenantId, contactId, attachmentId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Gets the download details of an attachment. Only 200 with a non-null body returns a
        /// value. A 202 means the content is not ready yet, and it is thrown, not returned.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse<Response5>> V1TenantContactsAttachmentsContentsGetAsync(global::System.Guid tenantId, global::System.Guid contactId, global::System.Guid attachmentId, global::System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // This call asks for JSON because the 200 body is deserialized as Response5.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/contacts/{contactId}/attachments/{attachmentId}/contents"
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/contacts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(contactId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/attachments/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(attachmentId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/contents");

                    // As in the delete call, the builder hook runs before the URL is fixed and the
                    // string hook runs after RequestUri is set.
                    PrepareRequest(client_, request_, urlBuilder_);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    PrepareRequest(client_, request_, url_);

                    // The body is left unread until ReadObjectResponseAsync or ReadAsStringAsync
                    // consumes it, so disposal in the finally block is required.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;

                        // Content headers are copied last and override response headers that share
                        // a name.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        ProcessResponse(client_, response_);

                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            // A 200 with a body that deserializes to null is treated as an error,
                            // not as an empty result.
                            var objectResponse_ = await ReadObjectResponseAsync<Response5>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse<Response5>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 202)
                        {
                            // Unlike the fallback branch, missing content here gives an empty
                            // string, not null.
                            var responseText_ = (response_.Content == null ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false));
                            // Callers that can wait must catch this exception and check its status
                            // for 202 to tell "still processing" apart from a failure.
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Request accepted. Processing.", status_, responseText_, headers_, null);
                        }
                        else
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // A 422 here means the service could not prepare the attachment for
                            // download.
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Unprocessable entity. Unable to download attachment.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // For an unlisted status, missing content leaves the text null.
                            var responseText_ = (response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false));
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// This overload cannot be cancelled, because it passes CancellationToken.None.
        /// </summary>
        public virtual global::System.Threading.Tasks.Task<global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse> V1TenantContactsAttachmentsContentsPostAsync(global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.V1CloneContactAttachmentContentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, global::System.Guid tenantId, global::System.Guid contactId, global::System.Guid attachmentId)
        {
            return V1TenantContactsAttachmentsContentsPostAsync(body, x_Idempotency_Key, x_Forwarded_For_Principal_Audit_Only, tenantId, contactId, attachmentId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Copies attachment content as described by body. Both 202 and 204 count as success with
        /// no body read. All other statuses throw.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse> V1TenantContactsAttachmentsContentsPostAsync(global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.V1CloneContactAttachmentContentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, global::System.Guid tenantId, global::System.Guid contactId, global::System.Guid attachmentId, global::System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The idempotency key is checked before the body is serialized, so a null key
                    // fails without doing that work.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");

                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // The audit principal header is optional. It is added only when a value is
                    // given, and an empty string is still sent.
                    if (x_Forwarded_For_Principal_Audit_Only != null)
                    {
                    request_.Headers.TryAddWithoutValidation("X-Forwarded-For-Principal-Audit-Only", ConvertToString(x_Forwarded_For_Principal_Audit_Only, global::System.Globalization.CultureInfo.InvariantCulture));
                    }

                    // The body is serialized with the client's shared JsonSerializerSettings, so
                    // any change to those options changes this payload.
                    var json_ = global::System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(body, JsonSerializerSettings);
                    var content_ = new global::System.Net.Http.ByteArrayContent(json_);
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    request_.Method = new global::System.Net.Http.HttpMethod("POST");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/contacts/{contactId}/attachments/{attachmentId}/contents"
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/contacts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(contactId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/attachments/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(attachmentId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/contents");

                    // The builder hook runs before the URL is fixed. The string hook runs after
                    // RequestUri is set, when the method, headers and JSON body are already in
                    // place.
                    PrepareRequest(client_, request_, urlBuilder_);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    PrepareRequest(client_, request_, url_);

                    // The body stays unread until a branch below consumes it. The finally block
                    // disposes the response on every path.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;

                        // Content headers are merged last and override any response header with
                        // the same name.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        ProcessResponse(client_, response_);

                        var status_ = (int)response_.StatusCode;
                        // This method returns no body for either 202 or 204. Callers that need to
                        // know whether the copy has finished must check the status.
                        if (status_ == 202)
                        {
                            return new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse(status_, headers_);
                        }
                        else
                        if (status_ == 204)
                        {
                            return new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse(status_, headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // On this call the service describes a 404 as an unknown client, not
                            // only a missing attachment.
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Not found. Unknown client.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 409)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Conflict.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // A 422 here means the service could not create the copied record.
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Unprocessable entity. Unable to create record.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // For an unlisted status, missing content leaves the text null.
                            var responseText_ = (response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false));
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// This overload cannot be cancelled, because it passes CancellationToken.None.
        /// </summary>
        public virtual global::System.Threading.Tasks.Task<global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse<Response6>> V1TenantContactsAttachmentsContentsPutAsync(string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, global::System.Guid tenantId, global::System.Guid contactId, global::System.Guid attachmentId)
        {
            return V1TenantContactsAttachmentsContentsPutAsync(x_Idempotency_Key, x_Forwarded_For_Principal_Audit_Only, tenantId, contactId, attachmentId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Asks for a fresh upload link for the attachment. The 200 body is returned as Response6.
        /// A 202 is thrown, as in the GET call.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse<Response6>> V1TenantContactsAttachmentsContentsPutAsync(string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, global::System.Guid tenantId, global::System.Guid contactId, global::System.Guid attachmentId, global::System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The key is required. A null key throws before any request is built or sent.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");

                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // The audit header is sent only when a value is given. Null leaves the header
                    // out.
                    if (x_Forwarded_For_Principal_Audit_Only != null)
                    {
                    request_.Headers.TryAddWithoutValidation("X-Forwarded-For-Principal-Audit-Only", ConvertToString(x_Forwarded_For_Principal_Audit_Only, global::System.Globalization.CultureInfo.InvariantCulture));
                    }

                    // The PUT carries an empty body that is still labelled application/json, so a
                    // Content-Type header is present even with no payload.
                    var content_ = new global::System.Net.Http.StringContent(string.Empty 
, global::System.Text.Encoding.UTF8, "application/json");
                    request_.Content = content_;
                    request_.Method = new global::System.Net.Http.HttpMethod("PUT");
                    // JSON is requested because the 200 body is deserialized as Response6.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/contacts/{contactId}/attachments/{attachmentId}/contents"
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/contacts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(contactId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/attachments/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(attachmentId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/contents");

                    // The builder hook runs before the URL is fixed, and the string hook runs
                    // after RequestUri is set. Do not swap them.
                    PrepareRequest(client_, request_, urlBuilder_);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    PrepareRequest(client_, request_, url_);

                    // The body stays unread until a branch below consumes it, so the finally block
                    // must dispose the response.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;

                        // Content headers are merged last and override any response header with
                        // the same name.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        ProcessResponse(client_, response_);

                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            // A 200 whose body deserializes to null is thrown, so a returned
                            // result always carries a Response6.
                            var objectResponse_ = await ReadObjectResponseAsync<Response6>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse<Response6>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 202)
                        {
                            // Missing content gives an empty string here, not null.
                            var responseText_ = (response_.Content == null ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false));
                            // A 202 means the link is not ready yet. It is thrown, so callers must
                            // catch it and check the status.
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Request accepted. Processing.", status_, responseText_, headers_, null);
                        }
                        else
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 409)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Conflict.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // A 422 here means the service could not regenerate the upload link.
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Unprocessable entity. Unable to regenerate URL to upload the attachment.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response27>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException<Response27>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // For an unlisted status, missing content leaves the text null.
                            var responseText_ = (response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false));
                            throw new global::CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClient_)
                    client_.Dispose();
            }
        }
    }
#endif

    #pragma warning restore 1591
}
