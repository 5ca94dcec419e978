/*
 * Forwards document operations to the generated documents API: creating a document record, reading
 * its tracking status and marking it complete, each scoped to a company and bearer token.
 * CreateDocument converts the SDK request DTO into the client's request model, including mime type
 * and optional employee details, and converts the reply back into the SDK DTO. Tracking statuses
 * are mapped from the client enum to DocumentTrackingResponses. Failures come back as null,
 * UnknownError or false, with details sent to the caller's log, AddError or HandleException
 * depending on the method.
 */
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Service.ESS.Interfaces;
using ExportDocuments.AppServices.Settings;
using ESSClient.Api;
using ExportDocuments.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.CrossCutting;
using System;
using ESSClient.Model;
using CreateDocumentRequest = ExportDocuments.AppServices.Interfaces.DTOs.CreateDocumentRequest;
using CreateDocumentResponse = ExportDocuments.AppServices.Interfaces.DTOs.CreateDocumentResponse;

namespace ExportDocuments.AppServices.Service.ESS
{
    internal class EssDocumentsService : BaseService, IEssDocumentsService
    {
        /// <summary>
        /// Documents client used by every call. The public constructor builds it from the
        /// configured service URL; the internal one accepts any IDocumentsApi.
        /// </summary>
        private readonly IDocumentsApi _documentApi;

        public EssDocumentsService(IValidationCollection log, Company company, IToken token, IProfiler profiler)
            : base(log, company, token, profiler)
        {
            _documentApi = new DocumentsApi(RuntimeSettings.Instance.serviceurl);
        }

        internal EssDocumentsService(IDocumentsApi api, IValidationCollection log, Company company, IToken token, IProfiler profiler)
            : base(log, company, token, profiler)
        {
            _documentApi = api;
        }

        /// <summary>
        /// Returns the mapped response only when the client returns data with a 201. Any other
        /// status, or a missing body, is written to the log argument rather than through AddError,
        /// with Id holding the status code, or 0 when no result came back. It returns null on the
        /// failure paths, provided HandleException returns.
        /// </summary>
        public CreateDocumentResponse CreateDocument(CreateDocumentRequest requestBody, string bearerToken, string companyId, IValidationCollection log)
        {
            try
            {
                var result = _documentApi.DocumentsCompaniesCompanyIdDocumentsPostWithHttpInfo(MapSdkDocRequestToEss(requestBody), bearerToken, companyId);

                if (result?.Data != null && result.StatusCode == 201)
                {
                    return MapEssDocResponseToSdk(result.Data);
                }
                else
                {
                    log.Add(new ValidationResultClientImpl()
                    {
                        Id = result?.StatusCode ?? 0,
                        Description = $"Failed to upload document to service: Create document returned an unknown error."
                    });
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return null;
        }

        public DocumentTrackingResponses GetDocumentTracking(DocumentTrackingDto dto, string bearerToken, string companyId, IValidationCollection log)
        {
            // A null dto is rejected before any request is made, so the API is never called
            // without document details.
            if (dto == null)
            {
                log.Add(new ValidationResultClientImpl()
                {
                    Description = $"Failed to get document tracking data - document details not provided."
                });

                return DocumentTrackingResponses.UnknownError;
            }

            try
            {
                var result = _documentApi.DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGetWithHttpInfo(companyId, dto.DocumentId, dto.Filename, bearerToken);

                // result?.StatusCode is null when result is null, and null != 200 is true, so a
                // missing result also reaches AddError and returns UnknownError.
                if (result?.StatusCode != 200)
                {
                    AddError(result);
                    return DocumentTrackingResponses.UnknownError;
                }

                // A 200 without a Status value falls through to the UnknownError at the end.
                if (result.Data?.Status != null)
                {
                    return MapEssDocTrackingEnumToSdk(result.Data.Status.Value);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return DocumentTrackingResponses.UnknownError;
        }

        /// <summary>
        /// Returns true only for a 201; any other status goes to AddError and the method returns
        /// false.
        /// </summary>
        public bool CompleteDocument(string bearerToken, string companyId, string documentId, string filename, IValidationCollection log)
        {
            try
            {
                var result = _documentApi.DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePostWithHttpInfo(companyId, documentId, filename, bearerToken);

                if (result.StatusCode != 201)
                    AddError(result);

                return result.StatusCode == 201;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// Only PENDING and READY have SDK counterparts; any other client status becomes
        /// UnknownError.
        /// </summary>
        private DocumentTrackingResponses MapEssDocTrackingEnumToSdk(DocumentTrackingResponse.StatusEnum service)
        {
            switch (service)
            {
                case DocumentTrackingResponse.StatusEnum.PENDING:
                    return DocumentTrackingResponses.Pending;

                case DocumentTrackingResponse.StatusEnum.READY:
                    return DocumentTrackingResponses.Ready;
            }

            return DocumentTrackingResponses.UnknownError;
        }

        /// <summary>
        /// Employee is optional: when it is null, the request carries no properties. Otherwise the
        /// employee uuid goes through the client's LowerCaseString conversion, together with the
        /// name and email.
        /// </summary>
        private ESSClient.Model.CreateDocumentRequest MapSdkDocRequestToEss(CreateDocumentRequest requestDto)
        {
            return new ESSClient.Model.CreateDocumentRequest(
                description: requestDto.Description,
                mimeType: MapSdkMimeTypeToEss(requestDto.MimeType),
                name: requestDto.Name,
                size: (int)requestDto.Size,
                properties: requestDto.Employee is null ? null : new CreateDocumentRequestProperties(
                        employee: new CreateDocumentEmployeeProperty((ESSClient.Helpers.LowerCaseString)requestDto.Employee.EmployeeUuid, requestDto.Employee.Name, requestDto.Employee.Email)));
        }

        /// <summary>
        /// Id is converted with ?.ToString(), so a missing id stays null rather than throwing; the
        /// URLs and provider are copied as they are.
        /// </summary>
        private CreateDocumentResponse MapEssDocResponseToSdk(ESSClient.Model.CreateDocumentResponse essResponse)
        {
            return new CreateDocumentResponse()
            {
                Id = essResponse.Id?.ToString(),
                UploadUrl = essResponse.UploadUrl,
                TrackingUrl = essResponse.TrackingUrl,
                CancelUploadUrl = essResponse.CancelUploadUrl,
                Provider = essResponse.Provider
            };
        }

        /// <summary>
        /// XML, and every value not listed in a case, maps to XML, so a MimeTypes member without
        /// its own case here is sent as XML.
        /// </summary>
        private ESSClient.Model.CreateDocumentRequest.MimeTypeEnum MapSdkMimeTypeToEss(MimeTypes mimeType)
        {
            switch (mimeType)
            {
                case MimeTypes.PDF:
                    return ESSClient.Model.CreateDocumentRequest.MimeTypeEnum.PDF;

                case MimeTypes.HTML:
                    return ESSClient.Model.CreateDocumentRequest.MimeTypeEnum.HTML;

                case MimeTypes.TXT:
                    return ESSClient.Model.CreateDocumentRequest.MimeTypeEnum.TXT;

                case MimeTypes.DOCX:
                    return ESSClient.Model.CreateDocumentRequest.MimeTypeEnum.DOCX;

                case MimeTypes.PNG:
                    return ESSClient.Model.CreateDocumentRequest.MimeTypeEnum.PNG;

                case MimeTypes.JPEG:
                    return ESSClient.Model.CreateDocumentRequest.MimeTypeEnum.JPEG;

                case MimeTypes.CSV:
                    return ESSClient.Model.CreateDocumentRequest.MimeTypeEnum.CSV;

                case MimeTypes.XLSX:
                    return ESSClient.Model.CreateDocumentRequest.MimeTypeEnum.XLSX;

                case MimeTypes.XML:
                default:
                    return ESSClient.Model.CreateDocumentRequest.MimeTypeEnum.XML;
            }
        }
    }
}
