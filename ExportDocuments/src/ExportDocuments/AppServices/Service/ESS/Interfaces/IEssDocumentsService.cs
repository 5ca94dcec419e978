/*
 * Declares the ESS document calls: create a document, read its tracking, and complete it by id and
 * filename. Each also takes a bearer token, a company id and a validation log.
 */
using ExportDocuments.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Service.ESS.Interfaces {

  internal interface IEssDocumentsService {

    CreateDocumentResponse CreateDocument(CreateDocumentRequest requestBody, string bearerToken, string companyId, IValidationCollection log);

    DocumentTrackingResponses GetDocumentTracking(DocumentTrackingDto dto, string bearerToken, string companyId, IValidationCollection log);

    bool CompleteDocument(string bearerToken, string companyId, string documentId, string filename, IValidationCollection log);
  }
}
