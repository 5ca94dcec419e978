namespace Autoenrolment.AppServices.Interfaces
{
  using System.ComponentModel;
  using Autoenrolment.AppServices.Interfaces.DTOs;
  using SDK.API.Interfaces;

  /// <summary>
  /// Operations relating to data import.
  /// </summary>
  [Description("Json Import Operations")]
  public interface IJsonImportOperations
  {
    /// <summary>
    /// Updates a pension scheme with a given <paramref name="dto"/> using the fields from the existing scheme that did not exist in the DTO.
    /// </summary>
    /// <param name="operation">Operation being performed.</param>
    /// <param name="dto">Details of the Dataservices Pension Scheme to update the local entry</param>
    /// <returns>The Results associated with this operation.</returns>
    IResult UpdatePensionScheme(CommandOperation operation, DataServicesPensionSchemeDTO dto);

    /// <summary>
    /// Creates a new pension scheme with a given <paramref name="dto"/> by filling all the missing requirements.
    /// </summary>
    /// <param name="operation">Operation being performed.</param>
    /// <param name="dto">Details of the Dataservices Pension Scheme to update the local entry</param>
    /// <returns>The Results associated with this operation.</returns>
    IResult CreatePensionScheme(CommandOperation operation, DataServicesPensionSchemeDTO dto);

    /// <summary>
    /// Reset the removed schemes options
    /// </summary>
    /// <param name="operation">Operation being performed.</param>
    /// <param name="dto">Details of the Dataservices Pension Scheme to update the local entry</param>
    /// <returns>The Results associated with this operation.</returns>
    IResult DeletePensionScheme(CommandOperation operation, DataServicesPensionSchemeDTO dto);
  }
}
