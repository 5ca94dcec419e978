namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
    /// <summary>
    /// Whether a service answered a change with success: 200 or 201 with the changed record, 202
    /// accepted, 204 no content.
    /// </summary>
    internal static class StatusCodeHelper
    {
        public static bool IsSuccessfulUpdateStatus(int statusCode)
        {
            return statusCode == 200 || statusCode == 201 || statusCode == 202 || statusCode == 204;
        }
    }
}
