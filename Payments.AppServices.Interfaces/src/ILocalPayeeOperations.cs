using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.Generic;

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    /// Payee operations which do not use the microservice
    /// </summary>
    public interface ILocalPayeeOperations
    {
        /// <summary>
        ///     Counts all payees (including inactive) filtered by optional status filter. If statuses are not
        ///     supplied a count of all payees (including inactive) is returned
        /// </summary>
        /// <param name="statuses"></param>
        /// <param name="includeSuppressed">Include the payees where the user has decided to dismiss issues </param>
        /// <returns>Count</returns>
        IResult<int> GetCount(CreditorStatus[] statuses, bool includeSuppressed = true);

        /// <summary>
        /// True when local data and the payment service are reported as out of step.
        /// </summary>
        IResult<bool> GetSynchronisationProblemsDetected();

        IResult<ICollection<CountryCodeDTO>> GetCountryCodes();

        /// <summary>
        /// This method will get all the Payees, from the payroll grow record.
        /// NOTE: This method will access the Grow, since grow has all the details
        /// we need for the Payee creation, and also the payees will be totally removed we upsync.
        /// If we cache the method we can have a situation where the database will get a lots of payees 
        /// that has been upsynced (where as they are already removed from the grow or other modules).
        /// </summary>
        /// <returns>The payees.</returns>
        IResult<ICollection<PayeeDTO>> GetPayees();

        /// <summary>
        /// Creates or updates the payee data for the given employees
        /// </summary>
        /// <param name="operation">The command operation</param>
        /// <param name="refs">The employee references</param>
        /// <returns>An identifier</returns>
        IResult<Guid> CreateOrUpdateDataForEmployee(CommandOperation operation, params int[] refs);
        /// <summary>
        /// Creates or updates the payee record for the collector of taxes.
        /// </summary>
        IResult<Guid> CreateOrUpdateDataForCollectorOfTaxes(CommandOperation operation);
        /// <summary>
        /// Builds summaries for the given employee references so their payments can be added.
        /// </summary>
        IResult<ICollection<UpdateRecordSummaryDTO>> ApprovedEmployees(ICollection<int> employees);
        /// <summary>
        /// Marks alerts as dismissed for the given payees.
        /// </summary>
        IResult SuppressAlert(CommandOperation operation, ICollection<PayeeDTO> payees);
        IResult<bool> DeleteEmployeePayee(CommandOperation operation, params int[] refs);
    }
}
