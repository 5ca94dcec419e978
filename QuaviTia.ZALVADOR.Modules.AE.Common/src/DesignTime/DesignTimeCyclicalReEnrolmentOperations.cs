/*
 * Answers every cyclical re-enrolment operation from memory with fixed data and ignores almost all
 * of its arguments. The only shared state is the details object created in the constructor.
 * GetCyclicalReEnrolmentDetails hands out that same instance, and only SavePromptOption and
 * SaveSettingsConfirmed change it, so those two saves show up in later reads.
 * FirstFreeCyclicalDate is a plain settable property that GetFirstFreeCyclicalDate echoes back.
 * The other saves and actions return an empty result and change nothing.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

#endregion

namespace AECommon.DesignTime
{
    /// <summary>
    /// A class that implements <see cref="ICyclicalReEnrolmentOperations"/> to provide design-time behaviour.
    /// </summary>
    public class DesignTimeCyclicalReEnrolmentOperations : ICyclicalReEnrolmentOperations
    {
        #region Public Properties

        /// <inheritdoc />
        public CyclicalReEnrolmentDetailsDTO CyclicalReEnrolmentDetailsDTO { get; private set; }

        /// <inheritdoc />
        public System.DateTime FirstFreeCyclicalDate { get; set; }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DesignTimeCyclicalReEnrolmentOperations"/> 
        /// that internally creates a new instance of <see cref="CyclicalReEnrolmentDetailsDTO"/>.
        /// </summary>
        public DesignTimeCyclicalReEnrolmentOperations()
        {
            // The private setter keeps this object from being swapped out, so every read and save
            // on this instance shares it.
            CyclicalReEnrolmentDetailsDTO = new CyclicalReEnrolmentDetailsDTO();
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />		
        public IResult<bool> CanAccessEmployeeEnrolmentExclusions(bool bIsInstant)
        {
            // Reports access as granted whatever bIsInstant holds.
            return new DesignTimeResult<bool>()
            {
                Data = true
            };
        }

        /// <inheritdoc />
        public IResult<ICollection<EmployeeExclusionDTO>> GetEmployeeEnrolmentExclusions(int[] employeeRefs = null)
        {
            // Returns the same six entries on every call and does not filter by employeeRefs. All
            // share Reference 1 and one NI number, so they differ only in name and exclusion
            // reason, with None among the reasons.
            return new DesignTimeResult<ICollection<EmployeeExclusionDTO>>()
            {
                Data = new List<EmployeeExclusionDTO>()
                {
                   new EmployeeExclusionDTO { Reference = 1, ExclusionReason = ExclusionReason.LeftGB, Forename = "Employee", Surname = "One", NINumber = "AA123456A" },
                   new EmployeeExclusionDTO { Reference = 1, ExclusionReason = ExclusionReason.HasPreviouslyChosenToOptOut, Forename = "Employee", Surname = "Two", NINumber = "AA123456A" },
                   new EmployeeExclusionDTO { Reference = 1, ExclusionReason = ExclusionReason.EmployeeCanChooseToJoinScheme, Forename = "Employee", Surname = "Three", NINumber = "AA123456A" },
                   new EmployeeExclusionDTO { Reference = 1, ExclusionReason = ExclusionReason.None, Forename = "Employee", Surname = "Four", NINumber = "AA123456A" },
                   new EmployeeExclusionDTO { Reference = 1, ExclusionReason = ExclusionReason.IsOnForeignServicePosting, Forename = "Employee", Surname = "Five", NINumber = "AA123456A" },
                   new EmployeeExclusionDTO { Reference = 1, ExclusionReason = ExclusionReason.IsMemberOfExisttingSchemeValidForReenrolment, Forename = "Employee", Surname = "One", NINumber = "AA123456A" },
                }
            };
        }

        /// <inheritdoc />
        public IResult SaveEmployeeEnrolmentExclusions(CommandOperation operation, ICollection<EmployeeExclusionDTO> employeeDTOs)
        {
            // The given exclusions are not stored, so a later GetEmployeeEnrolmentExclusions still
            // returns the fixed list.
            return new DesignTimeResult();
        }

        /// <inheritdoc />
        public IResult<AssessmentDTO> CyclicallyReenrolEmployees(CommandOperation operation, int[] employeeRefs = null)
        {
            return new DesignTimeResult<AssessmentDTO>();
        }

        /// <inheritdoc />
        public IResult SaveExistingCyclicalEnrolmentDetails(CommandOperation operation,
            Autoenrolment.AppServices.Interfaces.DTOs.CyclicalReEnrolmentDetailsDTO dto)
        {
            // The dto is discarded, so unlike SavePromptOption and SaveSettingsConfirmed this
            // leaves the shared details unchanged.
            return new DesignTimeResult();
        }

        /// <inheritdoc />
        public IResult<CyclicalReEnrolmentDetailsDTO> GetCyclicalReEnrolmentDetails()
        {
            // Hands back the shared instance itself, so a caller that edits it changes what later
            // calls return.
            return new DesignTimeResult<CyclicalReEnrolmentDetailsDTO>()
            {
                Data = CyclicalReEnrolmentDetailsDTO
            };
        }

        /// <inheritdoc />
        public IResult SetShowReenrolmentPromptOption(CommandOperation operation, ShowReenrolmentPromptOption value)
        {
            // Leaves the shared details alone; only SavePromptOption records a prompt option.
            return new DesignTimeResult();
        }

        /// <inheritdoc />
        public IResult<bool> IsCyclicalReenrolmentDue(int[] employeeRefs)
        {
            // Data is not set, whatever employee references are passed.
            return new DesignTimeResult<bool>();
        }

        /// <inheritdoc />
        public IResult<DateTime> GetFirstFreeCyclicalDate(DateTime windowStart)
        {
            // Echoes whatever the caller assigned to the property and ignores windowStart; before
            // any assignment this is the default DateTime value.
            return new DesignTimeResult<DateTime>()
            {
                Data = FirstFreeCyclicalDate
            };
        }

        /// <inheritdoc />
        public IResult CreateFirstCyclicalHistoryRecord(CommandOperation operation)
        {
            return new DesignTimeResult();
        }

        /// <inheritdoc />
        public IResult<CyclicalReEnrolmentPhase> CyclicalReEnrolmentPromptPhase(List<int> employeeIds)
        {
            // Reports the Main phase for any list of employee ids.
            return new DesignTimeResult<CyclicalReEnrolmentPhase>()
            {
                Data = CyclicalReEnrolmentPhase.Main
            };
        }

        /// <inheritdoc />
        public IResult SavePromptOption(CommandOperation operation, ShowReenrolmentPromptOption option)
        {
            // The operation kind is not checked, so any CommandOperation stores the option, and
            // the next GetCyclicalReEnrolmentDetails shows it.
            CyclicalReEnrolmentDetailsDTO.PromptOption = option;
            return new DesignTimeResult();
        }

        /// <inheritdoc />
        public IResult SaveSettingsConfirmed(CommandOperation operation)
        {
            // Sets the flag unconditionally; nothing in this class sets it back to false.
            CyclicalReEnrolmentDetailsDTO.SettingsConfirmed = true;
            return new DesignTimeResult();
        }

        #endregion
    }
}
