using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces
{
  /// <summary>
  /// Specifies whether an import operation is Preview or Import.
  /// </summary>
  public enum ImportOperation
  {
    /// <summary>
    /// Preview the import.
    /// </summary>
    Preview,

    /// <summary>
    /// Import the file(s).
    /// </summary>
    Import,
  }

  /// <summary>
  /// Specifies the type of mechanism in which the import is to take place.
  /// </summary>
  public enum ImportMechanism
  {
    /// <summary>
    /// Import a single file.
    /// </summary>
    File,

    /// <summary>
    /// Import a folder.
    /// </summary>
    Folder,
  }

  /// <summary>
  /// The employees read or updated by a provider file import, with the validation of each row.
  /// </summary>
  public interface IEmployeeImportResult : IResult<ICollection<EmployeeDTO>>
  {
  }
}
