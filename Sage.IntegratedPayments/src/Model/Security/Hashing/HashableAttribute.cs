/*
 * Marker with no members; hashing includes only public instance properties carrying exactly this
 * attribute.
 */
namespace Sage.IntegratedPayments.Model.Security.Hashing
{
    public class HashableAttribute : System.Attribute
    {
    }
}
