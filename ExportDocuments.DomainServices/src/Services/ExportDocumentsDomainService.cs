/*
 * Declares a domain service that adds no members and inherits all its behaviour from
 * BaseDomainService.
 */
using SDK.DomainServices;

namespace ExportDocuments.DomainServices.Services
{
	public class ExportDocumentsDomainService : BaseDomainService
	{
	}
}
