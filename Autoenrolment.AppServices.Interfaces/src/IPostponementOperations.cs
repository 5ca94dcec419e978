namespace Autoenrolment.AppServices.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using Autoenrolment.AppServices.Interfaces.DTOs;
  using SDK.API.Interfaces;
  using SDK.API.Interfaces.Enumerations;

  /// <summary>
  /// Operations to perform postponement tasks
  /// </summary>
  [Description("Postponement Operations")]
  public interface IPostponementOperations
  {
    /// <summary>
    /// To postpone an individual employee.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="employeeRef">The employee to update</param>
    /// <param name="postponementType">The type of postponement</param>
    /// <param name="dateTo">The postponement date</param>
    /// <returns>An <code>IResult</code> containing the operation result.</returns>
    IResult PostponeEmployee(CommandOperation operation, int employeeRef, AEPostponementType postponementType, DateTime dateTo);

    /// <summary>
    /// To postpone an individual employee.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="employee">The employee to update</param>
    /// <param name="postponementType">The type of postponement</param>
    /// <param name="dateTo">The postponement date</param>
    /// <returns>An <code>IResult</code> containing the operation result.</returns>
    IResult PostponeEmployee(CommandOperation operation, IClientIdentifier employee, AEPostponementType postponementType, DateTime dateTo);

    /// <summary>
    /// Applies the worker postponement rules to employees based upon pay spikes.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="alignToPayReferencePeriod">True if aligning to pay reference period; otherwise false.</param>
    /// <returns>An <see cref="IResult"/> indicating success or failure.</returns>
    IResult ApplyWorkerPostponement(CommandOperation operation, bool alignToPayReferencePeriod);

    /// <summary>
    /// Retrieves the worker postponement information.
    /// </summary>
    /// <returns>An <see cref="IResult"/> containing the <see cref="WorkerPostponementDTO"/>. Null if not found</returns>
    IResult<WorkerPostponementDTO> GetWorkerPostponementInformation();

    /// <summary>
    /// Sets the worker postponement information.
    /// </summary>
    /// <param name="operation">Operation being performed.</param>
    /// <param name="workerPostponement">The worker postponement info.</param>
    /// <param name="fromHillValley">If we are updating from HillValley</param>
    /// <returns>A plain <see cref="IResult"/> detailing the result.</returns>
    IResult SetWorkerPostponementInformation(CommandOperation operation, WorkerPostponementDTO workerPostponement, bool fromHillValley = false);

    /// <summary>
    /// To postpone multiple employees.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="employees">The list of employees to update</param>
    /// <returns>An <code>IResult</code> containing the operation result.</returns>
    IResult PostponeEmployees(CommandOperation operation, IList<PostponementDTO> employees);

    /// <summary>
    /// Determines whether the given postponement end date aligns with pay reference period or not.
    /// </summary>
    /// <param name="employeeRef">The employee's reference</param>
    /// <param name="postponementEndDate">The postponement end date.</param>
    /// <returns>An IResult indicating whether it aligns or not.</returns>
    IResult<bool> PostponementEndAlignsWithPayReferencePeriod(int employeeRef, DateTime postponementEndDate);

    /// <summary>
    /// Determines whether the given postponement end date aligns with pay reference period or not.
    /// </summary>
    /// <param name="employee">The employee.</param>
    /// <param name="postponementEndDate">The postponement end date.</param>
    /// <returns>An IResult indicating whether it aligns or not.</returns>
    IResult<bool> PostponementEndAlignsWithPayReferencePeriod(IClientIdentifier employee, DateTime postponementEndDate);

    /// <summary>
    /// Gets the applicable Start Of Next Reference Period for the given employee.
    /// </summary>
    /// <param name="employee">The employee identifier</param>
    /// <param name="enrolmentDate">The employee enrolment date</param>
    /// <returns>An IResult containing the Start Of NextRP date.</returns>
    IResult<DateTime?> GetStartOfNextReferencePeriod(int employee, DateTime? enrolmentDate);
  }
}
