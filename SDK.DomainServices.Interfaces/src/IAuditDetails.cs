/*
 * One audit record as settable strings (area, field, old and new values, user, event, process
 * date) plus the AuditAreas value in EArea.
 */
namespace SDK.DomainServices.Interfaces
{
    public interface IAuditDetails
    {
        AuditAreas EArea { get; set; }

        string Area { get; set; }

        string Field { get; set; }

        string NewValue { get; set; }

        string User { get; set; }

        string Event { get; set; }

        string OldValue { get; set; }

        string ProcessDate { get; set; }
    }
}
