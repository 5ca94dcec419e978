/*
 * Holds an employee's GARRADEX pension inputs, the company's default pay factor and hours, and the
 * calculated salaries and tiers.
 */
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
  public interface IEmployeeGARRADEXData
  {
    string SDNumber { get; set; }
    JobFamily JobFamily { get; set; }
    CapacityCode CapacityCode { get; set; }
    GARRADEXEmploymentType EmploymentType { get; set; }
    double ContractedHours { get; set; }
    double WTEHours { get; set; }
    double HourlyRate { get; set; }
    double OfficerSalary { get; set; }
    double OfficerSalaryAdjustment { get; set; }
    ContributionBasedOn ContributionBasedOn { get; set; }
    double CompanyPayFactor { get; set; }
    double CompanyWTEHours { get; set; }

    /// <summary>
    /// 0 means no tier has been chosen yet; EmployeeService.CalculateTiers seeds it from
    /// GARRADEXCalculatedTierNumber.
    /// </summary>
    int CurrentTierIndex { get; set; }
    double GARRADEXAnnualisedSalary { get; set; }
    int GARRADEXCalculatedTierNumber { get; set; }
    /// <summary>
    /// Set by EmployeeService.CalculateTiers from the employee's pay, the company pay factor and
    /// the hours that apply.
    /// </summary>
    double PayrollAnnualisedSalary { get; set; }
    int PayrollCalculatedTierNumber { get; set; }

    bool IsOfficer { get; }
    bool IsPractitioner { get; }
    bool IsPartTime { get; }
    bool IsFullTime { get; }
  }
}
