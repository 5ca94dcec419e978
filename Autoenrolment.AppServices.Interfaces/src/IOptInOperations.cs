namespace Autoenrolment.AppServices.Interfaces
{
  using System.Collections.Generic;
  using System.ComponentModel;
  using Autoenrolment.AppServices.Interfaces.DTOs;
  using SDK.API.Interfaces;
  using SDK.API.Interfaces.Enumerations;

  /// <summary>
  /// Operations to handle employees wishing to Opt-in to a pension scheme and are available in the case of <see cref="AutoEnrolmentSetting.ElectToJoinAvailable"/>.
  /// </summary>
  [Description("Opt-in Operations")]
  public interface IOptInOperations
  {
    /// <summary>
    /// Opts the employee in to their current pension scheme.
    /// </summary>
    /// <param name="operation">The command operation that requires this.</param>
    /// <param name="optIns">The individual employees to opt in.</param>
    /// <returns>The result of the operation.</returns>
    IResult OptInEmployees(CommandOperation operation, ICollection<OptInDTO> optIns);

    /// <summary>
    /// Determines whether the employee has opted in within the past 12 months.
    /// </summary>
    /// <param name="employee">The employee to determine whether they have already Opt-in or not.</param>
    /// <returns>True if the employee has Opt-in in the last 12 months; otherwise false.</returns>
    IResult<bool> HasOptedInInPrevious12Months(IClientIdentifier employee);
  }
}
