/*
 * Keeps consent summaries in line with the watermark employee records. Each summary whose Uuid
 * matches a watermark employee with a different opt-in flag takes that employee's flag and is
 * appended to the caller's updated list. The list's final count is then logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class EmployeeConsentSynchroniser
  {
    private readonly ILogger _logger;

    /// <summary>
    /// Passes null to the logging constructor, which falls back to the no-op logger.
    /// </summary>
    public EmployeeConsentSynchroniser() : this(null)
    {
    }

    public EmployeeConsentSynchroniser(ILogger<EmployeeConsentSynchroniser> logger)
    {
      _logger = (ILogger)logger ?? NullLogger.Instance;
    }

    public virtual void Synchronise(
      List<WatermarkEmployee> watermarkEmployees,
      List<EmployeeConsent> employeeConsentSummaries,
      List<WatermarkEmployee> newWatermarkEmployees,
      List<EmployeeConsent> updatedConsentSummaries)
    {
      foreach (var employeeConsentSummary in employeeConsentSummaries)
      {
        // Find returns the first Uuid match or null, and a summary with no watermark counterpart
        // is left unchanged.
        var watermarkEmployee = watermarkEmployees.Find(s => s.Uuid == employeeConsentSummary.Uuid);

        if (watermarkEmployee != null && watermarkEmployee.OptedIn != employeeConsentSummary.OptedIn)
        {
          employeeConsentSummary.OptedIn = watermarkEmployee.OptedIn;
          updatedConsentSummaries.Add(employeeConsentSummary);
        }
      }

      // The logged count also includes any entries the caller put in the list before this call.
      _logger.LogInformation("Employee consent synchronised. UpdatedCount={UpdatedCount}",
                             updatedConsentSummaries.Count);
    }
  }
}
