/*
 * Implements the postponement operations with every member throwing NotImplementedException. Any
 * call fails at once, before its arguments are read, whether the employee is given as a client
 * identifier or as an integer.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.DesignTime
{
    public class DesignTimePostponementOperations : IPostponementOperations
    {
        public IResult ApplyWorkerPostponement(CommandOperation operation, bool alignToPayReferencePeriod)
        {
            throw new NotImplementedException();
        }

        public IResult<WorkerPostponementDTO> GetWorkerPostponementInformation()
        {
            throw new NotImplementedException();
        }

        public IResult PostponeEmployee(CommandOperation operation, IClientIdentifier employee, AEPostponementType postponementType, DateTime dateTo)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The integer-keyed overload throws in the same way, so choosing a different identifier
        /// type gives no different outcome.
        /// </summary>
        public IResult PostponeEmployee(CommandOperation operation, int employee, AEPostponementType postponementType, DateTime dateTo)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The optional fromHillValley flag defaults to false, but the method throws before any
        /// argument is used.
        /// </summary>
        public IResult SetWorkerPostponementInformation(CommandOperation operation, WorkerPostponementDTO workerPostponement, bool fromHillValley = false)
        {
            throw new NotImplementedException();
        }

        public IResult PostponeEmployees(CommandOperation operation, IList<PostponementDTO> employees)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Both alignment-check overloads throw, so a caller cannot get a true or false answer from
        /// this class.
        /// </summary>
        public IResult<bool> PostponementEndAlignsWithPayReferencePeriod(int employee, DateTime postponementEndDate)
        {
            throw new NotImplementedException();
        }

        public IResult<bool> PostponementEndAlignsWithPayReferencePeriod(IClientIdentifier employee, DateTime postponementEndDate)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws even when postponementEndDate is null, so callers cannot use a null date to get a
        /// null result.
        /// </summary>
        public IResult<DateTime?> GetStartOfNextReferencePeriod(int employee, DateTime? postponementEndDate)
        {
            throw new NotImplementedException();
        }
    }
}
