/*
 * Declares an empty metadata class, so it contributes no data annotations.
 */
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class AttachmentHistoryEntityMetadata
	{
		
	}
}
