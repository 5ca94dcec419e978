/*
 * Empty class with no members, attributes or annotations of its own.
 */
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

namespace SDK.DomainServices {
	public class ViewAccessRightsExportEntityMetadata {
	}
}
