/*
 * Pairs a user reference with an access-right reference, both held as shorts.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class AccessRights
    {
        public short UserReference { get; set; }
        public short AccessRightReference { get; set; }
    }
}
