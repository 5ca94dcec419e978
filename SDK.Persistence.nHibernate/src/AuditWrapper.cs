/*
 * Decides whether to write an audit event for a created, updated or deleted entity and forwards
 * the details to an IAudit. StoreEvent first checks a global switch that a settings query reads
 * once, on first use. It then narrows the entity's audit fields to areas with enabled settings and
 * stamps the event with the default company's process date. It writes through the repository
 * manager's Audit wrapper; when the manager is RepositoryManager, that wrapper is this same
 * instance, so the call lands in the forwarding methods below and reaches IAudit. Both settings
 * queries read AuditLogSettingEntity through a data provider built on the manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.Persistence.nHibernate
{
    public class AuditWrapper : IAuditWrapper
    {
        private readonly IAudit _audit;
        private readonly IRepositoryManager _repositoryManager;
        /// <summary>
        /// Evaluated at most once per instance, so a change to the global setting after the first
        /// check is not seen until a new wrapper is made.
        /// </summary>
        private Lazy<bool> _auditingEnabled;

        public AuditWrapper(IAudit audit, IRepositoryManager repositoryManager)
        {
            _audit = audit;
            _repositoryManager = repositoryManager;
            // Deferring the query keeps the constructor free of database work; RepositoryManager
            // builds this wrapper before its session exists.
            _auditingEnabled = new Lazy<bool>(() => IsAuditingEnabled());
        }

        public bool AuditingEnabled
        {
            get
            {
                return _auditingEnabled.Value;
            }
        }

        /// <summary>
        /// Auditing counts as on when an enabled setting exists for the None area; any such row
        /// makes FindOne return non-null.
        /// </summary>
        private bool IsAuditingEnabled()
        {
            var auditLogSettingsProvider = new NHibernateDataProvider<AuditLogSettingEntity>(_repositoryManager);
            return auditLogSettingsProvider.FindOne(new AuditLogSettingsSpecification()
                .WithEventType(AuditAreas.None)
                .WithSettingEnabled()) != null;
        }

        /// <summary>
        /// domainEntity must not be null, as its type is read; oldEntity is used only for Update,
        /// and any other operation value writes nothing.
        /// </summary>
        public void StoreEvent(IToken token, CRUD operation, IDomainEntity domainEntity, IDomainEntity oldEntity)
        {
            if (!AuditingEnabled)
                return;
            // Fields come from IAudit for the entity and identity types; a null or empty list
            // means the type is not audited.
            var fieldsToAudit = GetAuditFields(domainEntity.GetType(), domainEntity.IdentityType);
            if (fieldsToAudit == null || !fieldsToAudit.Any()) return;
            // Each area is listed once, so the settings query gets one filter value per distinct
            // area.
            var fieldAreasToAudit = fieldsToAudit.Select(x => x.Area).Distinct().ToArray();
            var auditLogSettingsProvider = new NHibernateDataProvider<AuditLogSettingEntity>(_repositoryManager);
            var auditLogSettings = auditLogSettingsProvider.FindAll(new AuditLogSettingsSpecification()
                .WithEventType(fieldAreasToAudit)
                .WithSettingEnabled());
            // Keeps only fields whose area has an enabled setting, and the fields of the All area,
            // which describe the record whatever area is enabled. With areas A and B and only A
            // enabled, just the A and All fields remain.
            var fieldsToAuditWhichAreConfigured = fieldsToAudit
                .Where(x => x.Area == AuditAreas.All || auditLogSettings.Select(y => ((AuditLogSettingIdentifier)y.UID).AuditArea).Contains(x.Area))
                .ToList();

            // With no field of an enabled area left, no event is written.
            if (!fieldsToAuditWhichAreConfigured.Any(x => x.Area != AuditAreas.All))
                return;
            // Read only once an event will be written, so the company query is skipped for
            // entities with nothing to audit.
            var processDate = GetProcessDate();
            switch (operation)
            {
                case CRUD.Create:
                    // Only the filtered list is passed here.
                    _repositoryManager.Audit.StoreCreateEventDetails(domainEntity, fieldsToAuditWhichAreConfigured, token, processDate);
                    break;
                case CRUD.Update:
                    _repositoryManager.Audit.StoreUpdateEventDetails(oldEntity, domainEntity, fieldsToAuditWhichAreConfigured, token, processDate);
                    break;
                case CRUD.Delete:
                    _repositoryManager.Audit.StoreDeleteEventDetails(domainEntity, fieldsToAuditWhichAreConfigured, token, processDate);
                    break;
            }
        }

        public IAuditDetails GetNewAuditDetails()
        {
            return new AuditDetails();
        }

        public IAuditDetails GetNewAuditDetails(AuditAreas area)
        {
            return new AuditDetails(area);
        }

        public void StoreCreateEventDetails<TDomainEntity>(TDomainEntity newEntity, IEnumerable<AuditProperty> fieldsToAudit, IToken token, DateTime? processDate)
        {
            _audit.StoreCreateEventDetails(newEntity, fieldsToAudit, token, processDate);
        }

        public void StoreDeleteEventDetails<TDomainEntity>(TDomainEntity newEntity, IEnumerable<AuditProperty> fieldsToAudit, IToken token, DateTime? processDate)
        {
            _audit.StoreDeleteEventDetails(newEntity, fieldsToAudit, token, processDate);
        }

        public void StoreUpdateEventDetails<TDomainEntity>(TDomainEntity oldEntity, TDomainEntity newEntity, IEnumerable<AuditProperty> fieldsToAudit, IToken token, DateTime? processDate)
        {
            _audit.StoreUpdateEventDetails(oldEntity, newEntity, fieldsToAudit, token, processDate);
        }

        public void StoreCustomEventDetails(IAuditDetails details, IToken token)
        {
            _audit.StoreCustomEventDetails(details, token);
        }

        public void LogEvent()
        {
            _audit.LogEvent();
        }

        public bool ViewLog(IToken token)
        {
            return _audit.ViewLog(token);
        }

        public void DeleteLog()
        {
            _audit.DeleteLog();
        }

        /// <summary>
        /// Passes straight to IAudit; StoreEvent relies on it for the field list.
        /// </summary>
        public List<AuditProperty> GetAuditFields(Type entityType, Type identifierType)
        {
            return _audit.GetAuditFields(entityType, identifierType);
        }

        public Dictionary<string, IAuditUIDDetails> AuditUIDDetails
        {
            // Write-only: the map is handed to IAudit and not kept here.
            set { _audit.AuditUIDDetails = value; }
        }

        /// <summary>
        /// Uses whichever company FindOne returns for a match-everything specification; with no
        /// company the event carries a null process date.
        /// </summary>
        private DateTime? GetProcessDate()
        {
            var companyProvider = new NHibernateDataProvider<CompanyEntity>(_repositoryManager);
            var defaultCompany = companyProvider.FindOne(new AllSpecification<CompanyEntity>());
            return defaultCompany == null ? null : defaultCompany.CurrentProcessDate;
        }
    }
}
