/*
 * Pairs a user reference with an access right reference, both short values.
 */
namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class AccessRights
    {
        public short UserReference { get; set; }
        public short AccessRightReference { get; set; }
    }
}
