using System.ComponentModel.DataAnnotations;

using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Empty metadata class; it declares no members and adds no attributes.
    /// </summary>
    public class EmployeePensionYTDEntityMetadata
    {
    }
}
