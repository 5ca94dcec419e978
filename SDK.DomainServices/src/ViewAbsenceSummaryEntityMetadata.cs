/*
 * Empty companion class named by the summary entity's MetadataType attribute.
 */
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

namespace SDK.DomainServices {
	public class ViewAbsenceSummaryEntityMetadata {
	}
}
