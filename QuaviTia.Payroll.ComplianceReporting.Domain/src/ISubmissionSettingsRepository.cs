/*
 * Defines reading submission settings, the current application version and a nullable program
 * type.
 */
using System;

namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    public interface ISubmissionSettingsRepository
    {
        SubmissionSettings Get();
        Version GetCurrentApplicationVersion();
        int? GetProgramType();
    }
}
