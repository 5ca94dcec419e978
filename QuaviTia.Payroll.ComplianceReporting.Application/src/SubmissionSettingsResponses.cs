/*
 * Results for the settings requests. AreValid carries the validator's verdict, separate from
 * Succeeded.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    public class AreSubmissionsSettingsValidResponse : BaseResponse
    {
        public bool AreValid { get; set; }
    }

    public class GetSubmissionSettingsResponse : BaseResponse
    {
        /// <summary>
        /// Left null when loading throws.
        /// </summary>
        public SubmissionSettings Settings { get; set; }
    }
}
