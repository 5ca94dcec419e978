namespace Autoenrolment.AppServices.Interfaces
{
  using System.Collections.Generic;
  using System.ComponentModel;
  using Autoenrolment.AppServices.Interfaces.DTOs;
  using SDK.API.Interfaces;
  using SDK.API.Interfaces.Enumerations;

  /// <summary>
  /// Interface for handling Pension Schemes.
  /// </summary>
  [Description("Pension Scheme Operations")]
  public interface IPensionSchemeOperations
  {
    /// <summary>
    /// Gets all the <see cref="PensionSchemeDTO">Hill Valley pension schemes</see>.
    /// </summary>
    /// <returns>A <see cref="IResult"/> containing the collection of <see cref="PensionSchemeDTO">Hill Valley pension schemes</see> </returns>
    IResult<ICollection<PensionSchemeDTO>> GetHillValleyPensionSchemes();

    /// <summary>
    /// Gets all the <see cref="DataServicesPensionSchemeDTO">pension schemes</see> to be used with a data services call.
    /// </summary>
    /// <remarks>
    /// This is specific to the DataServices call because it excludes employer details that should be removed prior to the call.
    /// </remarks>
    /// <returns>A <see cref="IResult"/> containing the collection of <see cref="DataServicesPensionSchemeDTO">pension schemes</see> </returns>
    IResult<ICollection<DataServicesPensionSchemeDTO>> GetPensionSchemesForDataServices();

    /// <summary>
    /// Gets the <see cref="PensionSchemeDTO">pension schemes</see>.
    /// </summary>
    /// <returns>A <see cref="IResult"/> containing the collection of <see cref="PensionSchemeDTO">pension schemes</see> </returns>
    IResult<ICollection<PensionSchemeDTO>> GetPensionSchemes();

    /// <summary>
    /// Gets the <see cref="PensionSchemeDTO">pension schemes</see> for the given employee.
    /// </summary>
    /// <param name="employee">The employee to find pension schemes for.</param>
    /// <returns>A <see cref="IResult"/> containing the collection of <see cref="PensionSchemeDTO">pension schemes</see> </returns>
    IResult<ICollection<PensionSchemeDTO>> GetPensionSchemes(IClientIdentifier employee);

    /// <summary>
    /// Gets the qualifying <see cref="PensionSchemeDTO">pension schemes</see>.
    /// </summary>
    /// <returns>
    /// A <see cref="IResult"/> containing the collection of <see cref="PensionSchemeDTO">pension schemes</see>
    /// that are marked as QualifyingScheme = true
    /// </returns>
    IResult<ICollection<PensionSchemeDTO>> GetQualifyingPensionSchemes();

    /// <summary>
    /// Checks the given scheme reference is an auto-enrolment scheme.
    /// </summary>
    /// <param name="schemeReference">The scheme to check</param>
    /// <returns>True if it is an auto-enrolment scheme; otherwise false.</returns>
    IResult<bool> IsAutoEnrollmentPensionScheme(int schemeReference);

    /// <summary>
    /// Gets the number employees on a pension.
    /// </summary>
    /// <param name="pension">The identifier of the pension scheme to calculate on</param>
    /// <returns>A <see cref="IResult"/> containing the number of employees</returns>
    IResult<int> GetNumberOfEmployeesOnScheme(IClientIdentifier pension);

    /// <summary>
    /// Updates or Creates  an existing set of pension schemes.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="pensionSchemes">The pension schemes to update or insert for.</param>
    /// <returns>An <see cref="IResult">result</see> indicating whether it was successful or not.</returns>
    IResult UpdatePensionSchemes(CommandOperation operation, ICollection<PensionSchemeDTO> pensionSchemes);

    /// <summary>
    /// Determines whether the given provider reference is a registered scheme reference.
    /// </summary>
    /// <param name="provider">The provider to check for.</param>
    /// <param name="providerReference">The provider reference.</param>
    /// <returns>An <see cref="IResult"/> containing the outcome of the check.</returns>
    IResult<string> ProvidersReferenceIsValid(AEProvider provider, string providerReference);
  }
}
