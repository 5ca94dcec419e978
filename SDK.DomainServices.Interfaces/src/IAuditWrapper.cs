/*
 * Extends IAudit with one StoreEvent for a CRUD operation on an entity and its prior state,
 * factories for blank audit records, and a flag saying whether auditing is on.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    public interface IAuditWrapper : IAudit
    {
        void StoreEvent(IToken token, CRUD operation, IDomainEntity domainEntity, IDomainEntity oldDomainEntity);
        IAuditDetails GetNewAuditDetails();
        IAuditDetails GetNewAuditDetails(AuditAreas area);
        bool AuditingEnabled { get; }
    }
}
