/*
 * Holds absence-specific error message constants next to the shared ones inherited from
 * ErrorMessages; the start date may equal the end date.
 */
using QuaviTia.Payroll.Application.Common;
namespace QuaviTia.Payroll.Absence.Application.Common
{
    public class AbsencesErrorMessages : ErrorMessages
    {
        public const string CreatedStartDateAfterEndDate = "The start date of the absence must be on or before the end date.";
        public const string EmployeeAbsencesNullOrEmpty = "The employee absences cannot be null or empty.";
    }
}
