/*
 * Adds the RTI service's result text and disconnected flag to the common success and message
 * fields.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    /// <summary>
    /// Response from FPS submission
    /// </summary>
    public class SubmitFpsResponse : BaseResponse
    {
        public string ResultText { get; set; }
        public bool Disconnected { get; set; }
    }
}
