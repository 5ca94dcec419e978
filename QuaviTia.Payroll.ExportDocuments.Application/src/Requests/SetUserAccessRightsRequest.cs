/*
 * MediatR request holding two access-rights collections, one to activate and one to deactivate.
 * Both start empty and have only getters, so callers fill them by adding items.
 */
using System.Collections.Generic;
using MediatR;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests;

public class SetUserAccessRightsRequest : IRequest<SetUserAccessRightsResponse>
{
	public SetUserAccessRightsRequest()
	{
		Activate = new List<AccessRights>();
		Deactivate = new List<AccessRights>();
	}

	public ICollection<AccessRights> Activate { get; }
	public ICollection<AccessRights> Deactivate { get; }
}
