namespace Autoenrolment.AppServices.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using Autoenrolment.AppServices.Interfaces.DTOs;
  using SDK.API.Interfaces;
  using SDK.API.Interfaces.Enumerations;

  /// <summary>
  /// Operations relating to Settings.
  /// </summary>
  [Description("Settings Operations")]
  public interface ISettingsOperations
  {
    /// <summary>
    /// Gets the TPR staging date.
    /// </summary>
    /// <returns>An <see cref="IResult"/> containing the TPR staging date.</returns>
    IResult<DateTime?> GetTPRStagingDate();

    /// <summary>
    /// Sets the TPR staging date.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="stagingDate">The staging date.</param>
    /// <returns>A <see cref="IResult"/></returns>
    IResult SetTPRStagingDate(CommandOperation operation, DateTime? stagingDate);

    /// <summary>
    /// Gets the TPR registration due date.
    /// </summary>
    /// <param name="stagingDate">An optional staging date to use, otherwise it defaults to TPR staging date.</param>
    /// <returns>An <see cref="IResult"/></returns>
    IResult<DateTime?> GetTPRRegistrationDueDate(DateTime? stagingDate = null);

    /// <summary>
    /// Gets the default pension scheme.
    /// </summary>
    /// <returns>The default pension scheme.</returns>
    IResult<PensionSchemeDTO> GetDefaultPensionScheme();

    /// <summary>
    /// Sets the default pension scheme.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="scheme">The default scheme to set.</param>
    /// <returns>A <code>IResult</code> indicating success or failure.</returns>
    IResult SetDefaultPensionScheme(CommandOperation operation, PensionSchemeDTO scheme);

    /// <summary>
    /// Sets the default pension scheme.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="schemeID">The default scheme to set.</param>
    /// <returns>A <code>IResult</code> indicating success or failure.</returns>
    IResult SetDefaultPensionScheme(CommandOperation operation, IClientIdentifier schemeID);

    /// <summary>
    /// Gets the group employees by option.
    /// </summary>
    /// <returns>The option to group by.</returns>
    IResult<GroupEmployeeOption> GetGroupEmployeesBy();

    /// <summary>
    /// Sets whether the employees grid view is grouped and by what fields.
    /// </summary>
    /// <param name="operation">Operation being performed.</param>
    /// <param name="option">The option to set.</param>
    /// <returns>A plain result.</returns>
    IResult SetGroupEmployeesBy(CommandOperation operation, GroupEmployeeOption option);

    /// <summary>
    /// Gets the new starter Postponement option.
    /// </summary>
    /// <returns>The available new starter postponement options.</returns>
    IResult<PostponementOption> GetNewStarterPostponementOption();

    /// <summary>
    /// Sets the new starter Postponement option.
    /// </summary>
    /// <param name="operation">Operation being performed.</param>
    /// <param name="option">The option to set.</param>
    /// <returns>A plain result.</returns>
    IResult SetNewStarterPostponementOption(CommandOperation operation, PostponementOption option);

    /// <summary>
    /// Gets the pay spike Postponement option.
    /// </summary>
    /// <returns>The available pay spike postponement options.</returns>
    IResult<PostponementOption> GetPaySpikePostponementOption();

    /// <summary>
    /// Sets the pay spike Postponement option.
    /// </summary>
    /// <param name="operation">Operation being performed.</param>
    /// <param name="option">The option to set.</param>
    /// <returns>A plain result.</returns>
    IResult SetPaySpikePostponementOption(CommandOperation operation, PostponementOption option);

    /// <summary>
    /// Gets the twenty second birthday postponement option.
    /// </summary>
    /// <returns>The available twenty second birthday postponement options.</returns>
    IResult<PostponementOption> GetTwentySecondBirthdayPostponementOption();

    /// <summary>
    /// Sets the twenty second birthday postponement option.
    /// </summary>
    /// <param name="operation">Operation being performed.</param>
    /// <param name="option">The option to set.</param>
    /// <returns>A plain result.</returns>
    IResult SetTwentySecondBirthdayPostponementOption(CommandOperation operation, PostponementOption option);

    /// <summary>
    /// Gets all the pension scheme overrides.
    /// </summary>
    /// <returns><see cref="IResult"/> with collection of <see cref="PensionSchemeOverrideDTO"/> </returns>
    IResult<ICollection<PensionSchemeOverrideDTO>> GetPensionSchemeOverrides();

    /// <summary>
    /// Updates the overrides.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="overrides">The collection of <see cref="PensionSchemeOverrideDTO"/> to update</param>
    /// <returns>An <see cref="IResult"/> containing success or failure</returns>
    IResult UpdatePensionSchemeOverrides(CommandOperation operation, ICollection<PensionSchemeOverrideDTO> overrides);

    /// <summary>
    /// Gets all the cost centres.
    /// </summary>
    /// <returns>The available cost centres.</returns>
    IResult<ICollection<CostCentreDTO>> GetCostCentres();

    /// <summary>
    /// Gets all the departments.
    /// </summary>
    /// <returns>The available departments.</returns>
    IResult<ICollection<DepartmentDTO>> GetDepartments();

    /// <summary>
    /// Gets the post staging date details (TKP/F4f).
    /// </summary>
    /// <returns>An <see cref="IResult"/> containing the <see cref="PostStagingDateDetailsDTO"/></returns>
    IResult<PostStagingDateDetailsDTO> GetPostStagingDateDetails();

    /// <summary>
    /// Sets the post staging date details (TKP/F4f).
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="value">The <see cref="PostStagingDateDetailsDTO"/></param>
    /// <returns>An <see cref="IResult"/></returns>
    IResult SetPostStagingDateDetails(CommandOperation operation, PostStagingDateDetailsDTO value);

    /// <summary>
    /// Sets the post staging date details sourced and updated from Hill Valley set in NMA settings module
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="stagingDate">the inserted TPR staging date</param>
    /// <returns>An <see cref="IResult"/></returns>
    IResult SetHillValleyPostStagingDate(CommandOperation operation, DateTime? stagingDate);

    /// <summary>
    /// Retrieves the path to the requested document type.
    /// </summary>
    /// <param name="pathRequest">The type of file required and its defined identifier.</param>
    /// <returns>An <see cref="IResult"/> containing the path</returns>
    IResult<string> RequestDocumentPath(PathRequestDTO pathRequest);

    /// <summary>
    /// Determines whether the TPR staging date is locked.
    /// </summary>
    /// <returns>An IResult indicating whether the TPR staging date is locked or not.</returns>
    IResult<bool> LockTprStagingDate();

    /// <summary>
    /// Determines whether the post staging date setup can be bypassed.
    /// </summary>
    /// <returns>An IResult indicating whether the post staging date setup can be bypassed or not.</returns>
    IResult<bool> BypassPostStagingDateSetup();

    /// <summary>
    /// Updates Post staging date and its related details.
    /// </summary>
    /// <param name="stagingDate">The Post staging date</param>
    /// <returns>An IResult indicating success or failure.</returns>
    IResult UpdatePostStagingDateDetails(DateTime? stagingDate);

    /// <summary>
    /// Gets the count of available Cyclical Reenrolment Details.
    /// </summary>
    /// <returns>The count of Cyclical Reenrolments summary.</returns>
    int GetCyclicalReenrolmentDetailsCount();
  }
}
