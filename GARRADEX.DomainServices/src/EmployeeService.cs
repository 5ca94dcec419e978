/*
 * Runs employee-level GARRADEX pension work: it reads and normalises an employee's GARRADEX data,
 * derives annualised salaries and tiers through a pension calculator, and moves employees off old
 * pension schemes onto the company's GARRADEX scheme. The public constructor creates default
 * calculators, while the internal one accepts supplied ones. For each employee, migration returns
 * an instruction for every old pension, plus a new primary pension and a zeroed year-to-date
 * record. It changes the passed pension objects in place and leaves the caller to act on the
 * returned records.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRADEX.DomainServices
{
  public class EmployeeService : BaseDomainService, IEmployeeService
  {
    private readonly INHSPensionCalculator _garradexPensionCalculator;
    private readonly IDateCalculator _dateCalculator;

    /// <summary>
    /// Chains to the internal constructor with a default pension calculator and a default date
    /// calculator.
    /// </summary>
    public EmployeeService() : this(new GARRADEXPensionCalculator(), new DateCalculator())
    { }

    internal EmployeeService(INHSPensionCalculator tieredPensionCalculator, IDateCalculator dateCalculator)
    {
      _garradexPensionCalculator = tieredPensionCalculator;
      _dateCalculator = dateCalculator;
    }

    public EmployeeGARRADEXData GetEmployeeGARRADEXData(Employee employee)
    {
      // When the employee has no GARRADEX record, a new one is built from the service State, so
      // the checks below always have an object to work on.
      EmployeeGARRADEXData data = employee.Navigation.GARRADEXData() ?? new EmployeeGARRADEXData(State);

      // Try to get the employment status from the employee record if we don't have one on the GARRADEX data.
      if (data.EmploymentType == GARRADEXEmploymentType.NotSet &&
        (employee.EmploymentType == EmploymentStatusType.PartTime ||
        employee.EmploymentType == EmploymentStatusType.FullTime))
      {
        // The enum cast maps by numeric value, so PartTime and FullTime must have the same numbers
        // in both enums. Any other employment status leaves the type at NotSet.
        data.EmploymentType = (GARRADEXEmploymentType)employee.EmploymentType;
      }

      // Ensure that New Contribution Structure is only active after pensions reform.
      if (!Helper.UseNewContributionStructure(employee.ProcessDate) && data.ContributionBasedOn != ContributionBasedOn.NotSet)
      {
        // If the employee's process date comes before the new contribution structure, any stored
        // basis is reset to NotSet on the returned object.
        data.ContributionBasedOn = ContributionBasedOn.NotSet;
      }

      return data;
    }

    /// <summary>
    /// Without this step, CalculateTiers would use whatever CompanyPayFactor the data already
    /// holds.
    /// </summary>
    public void InitialiseCompanyData(EmployeeGARRADEXData employeeGARRADEXData, Legislation legislation)
    {
      employeeGARRADEXData.CompanyWTEHours = legislation.DefaultWTEHours;
      employeeGARRADEXData.CompanyPayFactor = legislation.PayFactor;
    }

    /// <summary>
    /// Order matters: the data is first recalculated in place, and then the field metadata is built
    /// from the updated values.
    /// </summary>
    public List<FieldMetadata> RecalculateGARRADEXData(EmployeeGARRADEXData employeeGARRADEXData, DateTime processDate)
    {
      _garradexPensionCalculator.Recalculate(employeeGARRADEXData, processDate);
      return _garradexPensionCalculator.GetDynamicFieldParameters(employeeGARRADEXData, processDate);
    }

    public void CalculateTiers(Employee employee, EmployeeGARRADEXData employeeGARRADEXData, ICollection<PensionTier> activeTiers)
    {
      // Once the new contribution structure applies, contracted hours drive the payroll salary;
      // before that, WTEHours does.
      double hours = Helper.UseNewContributionStructure(employee.ProcessDate)
        ? employeeGARRADEXData.ContractedHours
        : employeeGARRADEXData.WTEHours;

      employeeGARRADEXData.PayrollAnnualisedSalary = _garradexPensionCalculator.CalculatePayrollAnnualisedSalary(employee, employeeGARRADEXData.CompanyPayFactor, hours);
      // GARRADEXAnnualisedSalary is read as it already stands; only the payroll salary is computed
      // in this method. Both tiers are stored so that each salary keeps its own result.
      employeeGARRADEXData.GARRADEXCalculatedTierNumber = _garradexPensionCalculator.CalculateTier(employeeGARRADEXData.GARRADEXAnnualisedSalary, activeTiers);
      employeeGARRADEXData.PayrollCalculatedTierNumber = _garradexPensionCalculator.CalculateTier(employeeGARRADEXData.PayrollAnnualisedSalary, activeTiers);

      // A current tier of 0 is treated as unset and is seeded from the GARRADEX tier. A non-zero
      // current tier is never overwritten, and if the GARRADEX tier is also 0 the current tier
      // stays 0.
      if (employeeGARRADEXData.CurrentTierIndex == 0 && employeeGARRADEXData.GARRADEXCalculatedTierNumber > 0)
      {
        employeeGARRADEXData.CurrentTierIndex = employeeGARRADEXData.GARRADEXCalculatedTierNumber;
      }
    }

    /// <summary>
    /// Produces one record per employee reference, in the order given; duplicate references produce
    /// duplicate records. An employee with no matching pensions still gets a new GARRADEX pension.
    /// </summary>
    public ICollection<EmployeePensionMigrationData> MigrateOldPensionSchemes(List<int> employeeReferences, List<EmployeePensionIdentifier> pensionIdsToClose,
      ICollection<EmployeePension> employeePensions, ICollection<UpdateHistory> updateHistories, Company company, PensionScheme companyScheme)
    {
      var operation = new List<EmployeePensionMigrationData>();
      foreach (int employeeReference in employeeReferences)
      {
        var migratedEmployeePensions = new EmployeePensionMigrationData();

        // This is the history entry with the latest PeriodEnd, or null if there is none. It
        // decides both how old pensions close and the join date of the new pension.
        var employeeUpdateHistory = GetLatestUpdate(updateHistories, employeeReference);
        foreach (EmployeePension currentEmployeePension in employeePensions.Where(ep => ep.TypedUID.EmployeeReference == employeeReference).ToList())
        {
          // Every old pension loses primary status, whether or not it is closed, because the new
          // pension is created as primary.
          currentEmployeePension.PrimaryScheme = false;
          var employeePensionCloseData = new EmployeePensionCloseData { OldEmployeePension = currentEmployeePension };

          // Determine if old employee pension should be closed.
          if (pensionIdsToClose.Exists(id => id.Equals(currentEmployeePension.TypedUID)))
          {
            // Example: if the latest update has period end D, a pension whose join date falls
            // after D had no payment under it and is deleted. One joined on or before D is updated
            // with LeftScheme set to D.
            if (employeeUpdateHistory == null)
            {
              // No update, therefore no start date -> delete
              employeePensionCloseData.OldPensionOperation = EmployeePensionCloseData.Operation.Delete;
            }
            else if (currentEmployeePension.TypedUID.JoinedScheme.Date > employeeUpdateHistory.PeriodEnd)
            {
              // Joined the employee pension after the last made payment -> delete
              employeePensionCloseData.OldPensionOperation = EmployeePensionCloseData.Operation.Delete;
            }
            else
            {
              // Normal case -> leftScheme = last payment of old pension scheme
              currentEmployeePension.LeftScheme = employeeUpdateHistory.PeriodEnd;
              employeePensionCloseData.OldPensionOperation = EmployeePensionCloseData.Operation.Update;
            }
          }

          // Every pension of this employee is listed, including those not being closed, which keep
          // the initial operation of their close data.
          migratedEmployeePensions.OldPensions.Add(employeePensionCloseData);
        }

        // Establish new pension schedule
        migratedEmployeePensions.NewPension = CreateGARRADEXPension(companyScheme, employeeReference, employeeUpdateHistory, company);
        // The year-to-date record is built from the new pension's identifier, so the pension has
        // to be created first.
        migratedEmployeePensions.NewPensionYTD = CreateGARRADEXPensionYTD(migratedEmployeePensions.NewPension);

        operation.Add(migratedEmployeePensions);
      }

      return operation;
    }

    public EmployeePension ManuallyAdjustTieredPensionContribution(Employee employee, double amount)
    {
      var currentPension = employee.Navigation.EmployeePensionWhichIsActive();
      // If the employee has no active pension, nothing is adjusted and null is returned.
      currentPension?.AdjustContribution(amount);

      return currentPension;
    }

    #region Private Methods

    /// <summary>
    /// Sorting ascending and taking the last entry gives the greatest PeriodEnd. Because OrderBy is
    /// stable, the last entry in input order wins among equal PeriodEnds.
    /// </summary>
    private static UpdateHistory GetLatestUpdate(ICollection<UpdateHistory> updateHistories, int employeeReference)
    {
      return updateHistories
        .Where(uh => uh.TypedUID.EmployeeReference == employeeReference)
        .OrderBy(uh => uh.PeriodEnd)
        .LastOrDefault();
    }

    private EmployeePension CreateGARRADEXPension(PensionScheme companyScheme, int employeeReference,
      UpdateHistory latestUpdate, Company company)
    {
      // None of the below applies: use the current process date
      DateTime joined = company.CurrentProcessDate;

      // Example: a latest update with period end D gives a join date of D plus one day, the day
      // after the LeftScheme that the migration sets on the closed old pension.
      if (latestUpdate != null)
      {
        // There's been at least one import with this employee and they have a pension which is running on time:
        joined = latestUpdate.PeriodEnd.AddDays(1);
      }
      else
      {
        // The employee didn't appear in any import so far, but if they are on the system
        // and should be running on time, we can create the garradex pension for them with a
        // date joined equal to the most recent payday
        Employee employee = company.Navigation.Employee(employeeReference);
        // Without any history, the join date becomes the day before the current tax period starts
        // for the employee's pay period. If the employee is not found, the company's process date
        // is kept.
        if (employee != null)
          joined = _dateCalculator.StartOfTaxPeriod(company.CurrentProcessDate, employee.PaymentPeriod).AddDays(-1);
      }

      // Only the identifier differs between employees; every flag and amount is set to the same
      // value for all of them.
      return new EmployeePension(State)
      {
        UID = new EmployeePensionIdentifier
        {
          EmployeeReference = employeeReference,
          SchemeReference = companyScheme.TypedUID.PensionReference,
          JoinedScheme = joined
        },
        PrimaryScheme = true,
        OverrideCompanyScheme = true,
        ContractuallyEnrolled = true,
        LocalEmployeePercentageFixAmount = 0,
        LocalEmployerPercentageFixAmount = 0,
        EmployeeOverrideAmount = 0
      };
    }

    private EmployeePensionYTD CreateGARRADEXPensionYTD(EmployeePension employeePension)
    {
      // EndOfTaxYear comes from the date calculator applied to the join date, and both to-date
      // contributions start at zero.
      return new EmployeePensionYTD(State)
      {
        UID = new EmployeePensionYTDIdentifier
        {
          SchemeReference = employeePension.TypedUID.SchemeReference,
          EmployeeReference = employeePension.TypedUID.EmployeeReference,
          JoinedScheme = employeePension.TypedUID.JoinedScheme,
          EndOfTaxYear = _dateCalculator.YearEndDateForDate(employeePension.TypedUID.JoinedScheme)
        },
        EmployeeContributionToDate = 0,
        EmployerContributionToDate = 0
      };
    }

    #endregion
  }
}
