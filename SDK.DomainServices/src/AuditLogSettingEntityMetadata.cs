namespace SDK.DomainServices
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>An entity metadata class.</summary>
    public class AuditLogSettingEntityMetadata
    {
    }
}
