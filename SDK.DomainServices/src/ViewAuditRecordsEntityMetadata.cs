/*
 * Empty class named by ViewAuditRecordsEntity's MetadataType attribute; it adds no annotations.
 */
#region Using

using SDK.CrossCutting;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;

#endregion

namespace SDK.DomainServices
{
	public class ViewAuditRecordsEntityMetadata
	{	
		
	}
}
