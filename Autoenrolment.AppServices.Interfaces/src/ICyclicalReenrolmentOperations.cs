/*
 * Cyclical re-enrolment operations. Readers return details, phase, due state and exclusions.
 * Writers take a CommandOperation first and save prompt options, confirmed settings, details and
 * exclusions, re-enrol employees or create the first history record.
 */
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using Autoenrolment.AppServices.Interfaces.DTOs;
using System.Collections.Generic;
using System.ComponentModel;
using System;

namespace Autoenrolment.AppServices.Interfaces
{
    /// <summary>
    /// A subset of Cyclical Re-enrolment operations
    /// </summary>
    /// <remarks>
    /// Also see <see cref="IProfiling"/>, <see cref="IServiceEvents"/>, <see cref="IPessimisticLock"/>
    /// </remarks>
    /// <seealso cref="IAppService"/>
    [Description("Cyclical Re-enrolment Operations")]
    public interface ICyclicalReEnrolmentOperations
    {
        /// <summary>
        /// Returns the stored re-enrolment details as one DTO.
        /// </summary>
        IResult<CyclicalReEnrolmentDetailsDTO> GetCyclicalReEnrolmentDetails();

        /// <summary>
        /// Takes the start of a window and returns a date.
        /// </summary>
        IResult<DateTime> GetFirstFreeCyclicalDate(DateTime windowStart);

        IResult SavePromptOption(CommandOperation operation, ShowReenrolmentPromptOption option);

        IResult SaveSettingsConfirmed(CommandOperation operation);

        IResult SaveExistingCyclicalEnrolmentDetails(CommandOperation operation, CyclicalReEnrolmentDetailsDTO dto);

        /// <summary>
        /// Returns a single phase value for the whole list of employee ids.
        /// </summary>
        IResult<CyclicalReEnrolmentPhase> CyclicalReEnrolmentPromptPhase(List<int> employeeIds);

        /// <summary>
        /// The flag's meaning is not shown here; the call returns a bool result.
        /// </summary>
        IResult<bool> CanAccessEmployeeEnrolmentExclusions(bool bIsInstant);

        /// <summary>
        /// Callers may omit employeeRefs, which then defaults to null.
        /// </summary>
        IResult<ICollection<EmployeeExclusionDTO>> GetEmployeeEnrolmentExclusions(int[] employeeRefs = null);

        IResult SaveEmployeeEnrolmentExclusions(CommandOperation operation, ICollection<EmployeeExclusionDTO> employeeDTOs);
      
        /// <summary>
        /// Returns an AssessmentDTO; employeeRefs defaults to null when omitted.
        /// </summary>
        IResult<AssessmentDTO> CyclicallyReenrolEmployees(CommandOperation operation, int[] employeeRefs = null);

        /// <summary>
        /// Returns one bool result for the whole array of references.
        /// </summary>
        IResult<bool> IsCyclicalReenrolmentDue(int[] employeeRefs);

        IResult CreateFirstCyclicalHistoryRecord(CommandOperation operation);
    }
}
