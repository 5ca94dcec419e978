namespace Autoenrolment.AppServices.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using Autoenrolment.AppServices.Interfaces.DTOs;
  using SDK.API.Interfaces;

  /// <summary>
  /// Operations relating to Phasing.
  /// </summary>
  [Description("Phasing Operations")]
  public interface IPhasingOperations
  {
    /// <summary>
    /// Gets the phasing legislation relating to the given tax year end date.
    /// </summary>
    /// <param name="taxYearEnd">The tax year end date to get legislation for.</param>
    /// <returns>The phasing cutOffDate and triggerDate for the given tax year.</returns>
    IResult<LegislationDTO> GetPhasingLegislation(DateTime taxYearEnd);

    /// <summary>
    /// Gets the phasing state for the given date.
    /// </summary>
    /// <param name="taxYearEnd">The date to check for phasing state.</param>
    /// <returns>The phasing state.</returns>
    IResult<PhasingState> GetPhasingState(DateTime taxYearEnd);

    /// <summary>
    /// Gets the available phased <see cref="PensionSchemeDTO">pension schemes</see>.
    /// </summary>
    /// <param name="taxYearEnd">The date to check for phasing</param>
    /// <returns>
    /// A <see cref="IResult"/> containing the collection of <see cref="PensionSchemeDTO">pension schemes</see>
    /// that are marked as QualifyingScheme = true and are HillValley schemes.
    /// </returns>
    IResult<ICollection<PhasedPensionSchemeDTO>> GetPhaseablePensionSchemes(DateTime taxYearEnd);

    /// <summary>
    /// Gets the updated data available phased <see cref="PensionSchemeDTO">pension schemes</see>.
    /// </summary>
    /// <param name="taxYearEnd">The date to check for phasing</param>
    /// <returns>
    /// A <see cref="IResult"/> containing the collection of <see cref="PensionSchemeDTO">pension schemes</see>
    /// that are marked as QualifyingScheme = true and are HillValley schemes.
    /// </returns>
    IResult<ICollection<PhasedPensionSchemeDTO>> GetUpdatedPhaseablePensionSchemes(DateTime taxYearEnd);

    /// <summary>
    /// Applies the changes to the selected pension schemes.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="dtos">The changes to be applied to the employees they fall under</param>
    /// <param name="taxYearEnd">The CurrentPRP date to pass to datasource to check phasing changes against</param>
    /// <returns>An IResult.</returns>
    IResult ApplyPhaseChanges(CommandOperation operation, ICollection<PhasedPensionSchemeDTO> dtos, DateTime taxYearEnd);

    /// <summary>
    /// Gets a list of potential employee changes for the given pension scheme changes.
    /// </summary>
    /// <param name="dtos">The pension schemes to be changed</param>
    /// <returns>The list of changes to employees.</returns>
    IResult<ICollection<PhasedEmployeeDTO>> PreviewEmployeePensionChanges(ICollection<PhasedPensionSchemeDTO> dtos);
  }
}
