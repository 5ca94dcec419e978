/*
 * Turns an identifier into descriptive text for audit records, with an overload that also takes an
 * int reference.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    public interface IAuditUIDDetails
    {
        string GetUIDDescription(int reference, IContext context, IIdentifier uid);
        string GetUIDDescription(IIdentifier uid, IContext context);
    }
}
