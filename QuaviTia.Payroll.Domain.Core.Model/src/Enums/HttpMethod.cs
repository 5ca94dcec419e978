/*
 * Names HTTP request verbs as an enum stored in a short.
 */
namespace QuaviTia.Payroll.Domain.Core.Model.Enums
{
    public enum HttpMethod : short
    {
        /// <summary>
        /// Values count up from zero in this order (GET is 0, MERGE is 7), so reordering changes
        /// each numeric value.
        /// </summary>
        GET, POST, PUT, DELETE, HEAD, OPTIONS, PATCH, MERGE
    }
}
