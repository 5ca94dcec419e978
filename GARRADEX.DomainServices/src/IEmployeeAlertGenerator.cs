/*
 * Checks an employee for alert conditions; Initialise supplies the employee and GARRADEX data that
 * the checks take no arguments for.
 */
namespace GARRADEX.DomainServices
{
  public interface IEmployeeAlertGenerator
  {
    void Initialise(IEmployee employee, IEmployeeGARRADEXData employeeGARRADEXData);
    bool TierChangeRecommended();
    bool SxPInCurrentPeriod();
    bool AtMaxPeriodPensionableHours();
  }
}
