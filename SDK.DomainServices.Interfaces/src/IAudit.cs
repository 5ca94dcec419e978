/*
 * Declares the audit store: create, delete, update and custom events are recorded with a token and
 * optional process date, then LogEvent, ViewLog and DeleteLog act on the log as a whole.
 */
using System.Collections.Generic;
using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    public interface IAudit
    {
        void StoreCreateEventDetails<TDomainEntity>(TDomainEntity newEntity, IEnumerable<AuditProperty> fieldsToAudit, SDK.CrossCutting.IToken token, System.DateTime? processDate);

        void StoreDeleteEventDetails<TDomainEntity>(TDomainEntity newEntity, IEnumerable<AuditProperty> fieldsToAudit, SDK.CrossCutting.IToken token, System.DateTime? processDate);

        /// <summary>
        /// Only update takes both the old and the new entity, giving the listed fields a before and
        /// after value.
        /// </summary>
        void StoreUpdateEventDetails<TDomainEntity>(TDomainEntity oldEntity, TDomainEntity newEntity, IEnumerable<AuditProperty> fieldsToAudit, SDK.CrossCutting.IToken token, System.DateTime? processDate);

        void StoreCustomEventDetails(IAuditDetails details, IToken token);

        void LogEvent();

        bool ViewLog(SDK.CrossCutting.IToken token);

        void DeleteLog();

        List<AuditProperty> GetAuditFields(System.Type entityType, System.Type identifierType);

        /// <summary>
        /// Set-only, so callers supply the UID describers by key but can't read them back here.
        /// </summary>
        Dictionary<string, IAuditUIDDetails> AuditUIDDetails { set;}
    }
}
