using System.Linq;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Selects audit log settings by event type (audit area) and enabled flag; chained calls AND
    /// together.
    /// </summary>
    public class AuditLogSettingsSpecification : CompositeSpecification<AuditLogSettingEntity>
    {
        public AuditLogSettingsSpecification WithEventType(params AuditAreas[] auditAreas)
        {
            AndExpression(m => auditAreas.Contains(((AuditLogSettingIdentifier)m.UID).AuditArea), nameof(WithEventType), auditAreas);
            return this;
        }

        public AuditLogSettingsSpecification WithSettingEnabled()
        {
            AndExpression(m => m.Enabled == true, nameof(WithSettingEnabled), null);
            return this;
        }
    }
}
