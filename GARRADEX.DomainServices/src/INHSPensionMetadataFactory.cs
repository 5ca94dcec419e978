/*
 * Builds the FieldMetadata for each editable GARRADEX field from the employee's data.
 */
namespace GARRADEX.DomainServices
{
  public interface INHSPensionMetadataFactory
  {
    FieldMetadata CreateSDNumberMetadata(EmployeeGARRADEXData employee);
    FieldMetadata CreateJobFamilyMetadata(EmployeeGARRADEXData employee);
    FieldMetadata CreateEmploymentMetadata(EmployeeGARRADEXData employee);
    /// <summary>
    /// Only the two hours fields take the process date, matching EmployeeService, which picks
    /// between WTE hours and contracted hours by process date.
    /// </summary>
    FieldMetadata CreateWTEMetadata(EmployeeGARRADEXData employee, System.DateTime processDate);
    FieldMetadata CreateContractedHoursMetadata(EmployeeGARRADEXData employee, System.DateTime processDate);
    FieldMetadata CreateHourlyRateMetadata(EmployeeGARRADEXData employee);
    FieldMetadata CreateOfficerPartTimeSalaryMetadata(EmployeeGARRADEXData employee);
    FieldMetadata CreateOfficerSalaryAdjustmentMetadata(EmployeeGARRADEXData employee);
    FieldMetadata CreateGARRADEXAnnualisedSalaryMetadata(EmployeeGARRADEXData employee);
  }
}
