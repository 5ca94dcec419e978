/*
 * Pairs a UserReference with an AccessRightReference, linked to SgtblUserNames through
 * UserReferenceNavigation.
 */
namespace QuaviTia.Payroll.Persistence.Models;

public class SgtblAccessRights
{
    public short UserReference { get; set; }

    public short AccessRightReference { get; set; }

    public virtual SgtblUserNames UserReferenceNavigation { get; set; }
}
