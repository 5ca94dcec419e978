/*
 * Answers opt-in requests without recording anything. Both OptInEmployee overloads and
 * OptInEmployees return the shared DesignTimeResult.Instance, ValidateOptInStart always approves,
 * and HasOptedInInPrevious12Months always reports false.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.DesignTime
{
    public class DesignTimeOptInOperations : IOptInOperations
    {
        public IResult OptInEmployee(CommandOperation operation, IClientIdentifier employee, IClientIdentifier pensionScheme, DateTime? dateToOptIn, DateTime? optInNoticeDate, string optionalDocumentationFilePath)
        {
            // Returns the single shared static instance, so a caller that replaces its Validation
            // collection changes it for every later result that these methods return.
            return DesignTimeResult.Instance;
        }

        public bool ValidateOptInStart(IClientIdentifier employee)
        {
            return true;
        }

        public IResult OptInEmployee(CommandOperation operation, IClientIdentifier employee, IClientIdentifier pensionScheme, JobHolderStatus jobHolderStatus, DateTime? dateToOptIn, DateTime? optInNoticeDate, string optionalDocumentationFilePath)
        {
            return DesignTimeResult.Instance;
        }

        public IResult OptInEmployees(CommandOperation operation, ICollection<OptInDTO> optIns)
        {
            return DesignTimeResult.Instance;
        }

        /// <summary>
        /// Because Data is always false, a view never sees an employee as having opted in during
        /// the previous twelve months.
        /// </summary>
        public IResult<bool> HasOptedInInPrevious12Months(IClientIdentifier employee)
        {
            return new DesignTimeResult<bool> { Data = false };
        }
    }
}
