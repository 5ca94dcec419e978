  using System;
  using System.Linq;

  using SDK.DomainServices;
  using SDK.DomainServices.Interfaces;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Filters update history; every instance starts with a built-in exclusion that later calls
    /// cannot remove.
    /// </summary>
    public class UpdateHistoryEntitySpecification : CompositeSpecification<UpdateHistoryEntity>
    {
      public UpdateHistoryEntitySpecification()
      {
        // Exclude any annually paid employees from Update History
        this.AndExpression(arg => arg.PaymentPeriod != EmployeePaymentPeriod.Single, "ExcludeAnnuallyPaidEmployees", null);
      }

      /// <summary>
      /// Adds the specification that the UpdateHistoryEntity must be for a specific employee.
      /// </summary>
      /// <param name="employeeUid">
      /// The EmployeeIdentifier to match.
      /// </param>
      /// <returns>
      /// The UpdateHistoryEntitySpecification parameter as it is passed in.
      /// </returns>
      public UpdateHistoryEntitySpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
      {
        return WithEmployeeReference(employeeUid.Reference);
      }

      /// <summary>
      /// Adds the specification that the UpdateHistoryEntity must be for a specific employee.
      /// </summary>
      /// <param name="employeeReference">
      /// The reference to match.
      /// </param>
      /// <returns>
      /// The UpdateHistoryEntitySpecification parameter as it is passed in.
      /// </returns>
      public UpdateHistoryEntitySpecification WithEmployeeReference(int employeeReference)
      {
        // History UIDs hold the employee as EmployeeReference.
        this.AndExpression(arg => ((UpdateHistoryIdentifier)arg.UID).EmployeeReference == employeeReference, "WithEmployeeReference", employeeReference);

        return this;
      }

      /// <summary>
      /// Adds the specification that the UpdateHistoryEntity must be for one of the specified employees.
      /// </summary>
      /// <param name="employees">
      /// The employee IDs to match.
      /// </param>
      /// <returns>
      /// The UpdateHistoryEntitySpecification parameter as it is passed in.
      /// </returns>
      public UpdateHistoryEntitySpecification WithEmployeeReferences(int[] employees)
      {
        // An empty array matches no history.
        this.AndExpression(arg => employees.Contains(((UpdateHistoryIdentifier)arg.UID).EmployeeReference), "WithEmployeeReferences", employees);

        return this;
      }

      /// <summary>
      /// Adds the specification that the UpdateHistoryEntity must be for a specific reference.
      /// </summary>
      /// <param name="historyRef">
      /// The UpdateHistoryIdentifier to match.
      /// </param>
      /// <returns>
      /// The UpdateHistoryEntitySpecification parameter as it is passed in.
      /// </returns>
      public UpdateHistoryEntitySpecification WithHistoryRef(string historyRef)
      {
        // Exact, case-sensitive string match on the history reference.
        this.AndExpression(arg => ((UpdateHistoryIdentifier)arg.UID).HistoryReference == historyRef, "WithHistoryRef", historyRef);

        return this;
      }

      /// <summary>
      /// Adds the specification that the UpdateHistoryEntity must be for a specific autoenrolment status.
      /// </summary>
      /// <param name="status">
      /// The AutoEnrolmentStatus to match.
      /// </param>
      /// <returns>
      /// The UpdateHistoryEntitySpecification parameter as it is passed in.
      /// </returns>
      public UpdateHistoryEntitySpecification WithAutoEnrolmentStatus(AutoEnrolmentStatus status)
      {
        this.AndExpression(arg => arg.AutoEnrolmentStatus == status, "WithAutoEnrolmentStatus", status);

        return this;
      }

      /// <summary>
      /// Adds the specification that the UpdateHistoryEntity must be for a period start date on or after a given date.
      /// </summary>
      /// <param name="periodStart">
      /// The DateTime to match.
      /// </param>
      /// <returns>
      /// The UpdateHistoryEntitySpecification parameter as it is passed in.
      /// </returns>
      public UpdateHistoryEntitySpecification WithPeriodStartDateOnOrAfter(DateTime periodStart)
      {
        // Inclusive: a period starting on periodStart matches.
        this.AndExpression(arg => arg.PeriodStart >= periodStart, "WithPeriodStartDateOnOrAfter", periodStart);

        return this;
      }

      /// <summary>
      /// Adds the specification that the UpdateHistoryEntity must be for a period end date on or before a given date.
      /// </summary>
      /// <param name="periodEnd">
      /// The DateTime to match.
      /// </param>
      /// <returns>
      /// The UpdateHistoryEntitySpecification parameter as it is passed in.
      /// </returns>
      public UpdateHistoryEntitySpecification WithPeriodEndDateOnOrBefore(DateTime periodEnd)
      {
        // Inclusive upper bound on the period end.
        this.AndExpression(arg => arg.PeriodEnd <= periodEnd, "WithPeriodEndDateOnOrBefore", periodEnd);

        return this;
      }

      /// <summary>
      /// Adds the specification that the UpdateHistoryEntity must be for a period end date on or after a given date.
      /// </summary>
      /// <param name="periodEnd">
      /// The DateTime to match.
      /// </param>
      /// <returns>
      /// The UpdateHistoryEntitySpecification parameter as it is passed in.
      /// </returns>
      public UpdateHistoryEntitySpecification WithPeriodEndDateOnOrAfter(DateTime periodEnd)
      {
        // Inclusive lower bound on the period end; with OnOrBefore this gives a closed range.
        this.AndExpression(arg => arg.PeriodEnd >= periodEnd, "WithPeriodEndDateOnOrAfter", periodEnd);

        return this;
      }

      /// <summary>
      /// Adds the specification that the UpdateHistoryEntity must be for a process date within a given date range.
      /// </summary>
      /// <param name="start">
      /// The start DateTime to match.
      /// </param>
      /// <param name="end">
      /// The end DateTime to match.
      /// </param>
      /// <returns>
      /// The UpdateHistoryEntitySpecification parameter as it is passed in.
      /// </returns>
      public UpdateHistoryEntitySpecification WithDateRange(DateTime start, DateTime end)
      {
        // Both ends inclusive; a start after the end matches nothing. For example, start 1 April
        // and end 30 April keep process dates in 1–30 April, with the same time parts.
        this.AndExpression(arg => arg.ProcessDate >= start && arg.ProcessDate <= end, "WithDateRange", new[] { start, end });

        return this;
      }

      /// <summary>
      /// Adds the specification that the UpdateHistoryEntity must be for a period
      /// whose start and end dates contain the given date.
      /// </summary>
      /// <param name="date">
      /// The DateTime to match.
      /// </param>
      /// <returns>
      /// The UpdateHistoryEntitySpecification parameter as it is passed in.
      /// </returns>
      public UpdateHistoryEntitySpecification WithDateWithinPeriod(DateTime? date)
      {
        // A null date adds no condition, so this call then leaves the match unchanged.
        if (date != null)
        {
          // Both period bounds are inclusive, so a date equal to PeriodStart or PeriodEnd still
          // matches.
          this.AndExpression(arg => date >= arg.PeriodStart && date <= arg.PeriodEnd, "WithDateWithinPeriod", date);
        }

        return this;
      }
    }
  }
