/*
 * Carries every input that IRtiService.SubmitFps needs, bundled into one mutable object. Each
 * property is a plain settable auto-property with no checks, so unset values stay at their
 * defaults: zero, false, null or DateTime.MinValue.
 */
using System;

namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    /// <summary>
    /// Marked Serializable so the whole argument set can pass through serializers that require the
    /// attribute.
    /// </summary>
    [Serializable]
    public class FpsSubmissionArgs
    {
        public uint ProgramType { get; set; }
        public uint MaxUsers { get; set; }
        public string UserName { get; set; }
        public string DataPath { get; set; }
        public string SubmissionFolderPath { get; set; }
        public string SubmissionFolderName { get; set; }
        public bool AccessLowerLevels { get; set; }
        public int MaxCompanies { get; set; }
        public string DatabasePath { get; set; }
        public string WorkgroupFile { get; set; }
        public string AppPath { get; set; }
        public string AppVersionMajor { get; set; }
        public string AppVersionMinor { get; set; }
        public string AccountNumber { get; set; }
        public string SerialNumber { get; set; }
        public string ActivationKey { get; set; }
        public int LicensedCompanyCount { get; set; }
        public DateTime ProcessDate { get; set; }
        public int AccessLevel { get; set; }
    }
}
