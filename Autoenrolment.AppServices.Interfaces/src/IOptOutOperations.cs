namespace Autoenrolment.AppServices.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using Autoenrolment.AppServices.Interfaces.DTOs;
  using SDK.API.Interfaces;
  using SDK.API.Interfaces.Enumerations;

  /// <summary>
  /// Operations to handle the Opt Out of Pension Schemes.
  /// </summary>
  [Description("Opt-out Operations")]
  public interface IOptOutOperations
  {
    /// <summary>
    /// Opts the employee out of their current pension scheme.
    /// </summary>
    /// <param name="operation">The command operation that requires this.</param>
    /// <param name="optOuts">The individual employees to opt out.</param>
    /// <returns>The result of the operation.</returns>
    IResult OptOutEmployees(CommandOperation operation, ICollection<OptOutDTO> optOuts);

    /// <summary>
    /// This event is fired whenever an individual employee's opt out has processed successfully or with errors.
    /// </summary>
    event EventHandler<OptOutProcessedEventArgs> OptOutProcessed;
  }
}
