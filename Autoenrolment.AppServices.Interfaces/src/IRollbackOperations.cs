namespace Autoenrolment.AppServices.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using Autoenrolment.AppServices.Interfaces.DTOs;
  using SDK.API.Interfaces;

  /// <summary>
  /// Operations relating to roll back.
  /// </summary>
  [Description("Rollback Operations")]
  public interface IRollbackOperations
  {
    /// <summary>
    /// Determines whether any invalid data has been set and a rollback needed.
    /// </summary>
    /// <returns>An IResult containing the answer.</returns>
    IResult<bool> IsRollbackNeeded();

    /// <summary>
    /// Retrieves any invalid data and returns a list of pay dates that need to be rolled back.
    /// </summary>
    /// <returns>An IResult containing the list.</returns>
    IResult<ICollection<InvalidUpdateDTO>> GetPayDatesToRollback();

    /// <summary>
    /// Gets the archive list for the given archive dates.
    /// </summary>
    /// <param name="from">The archive period from date</param>
    /// <param name="to">The archive period to date</param>
    /// <returns>A collection of <see cref="ArchiveListItemDTO"/> </returns>
    IResult<ICollection<ArchiveListItemDTO>> GetArchiveList(DateTime from, DateTime to);

    /// <summary>
    /// Gets the default backup path for files.
    /// </summary>
    /// <returns>An <see cref="IResult{String}"/> containing the path</returns>
    IResult<string> GetDefaultBackupPath();

    /// <summary>
    /// Restores the given backup file.
    /// </summary>
    /// <param name="filePath">The file to look for</param>
    /// <param name="callbackAction">The callback to return to once finished</param>
    /// <returns>A <see cref="IResult"/></returns>
    IResult RestoreFile(string filePath, Action<IResult> callbackAction);

    /// <summary>
    /// Backs up the current database.
    /// </summary>
    /// <param name="filePath">The file path.</param>
    /// <param name="callbackAction">The callback to return to once finished.</param>
    /// <returns>A <see cref="IResult"/></returns>
    IResult BackupFile(string filePath, Action<IResult> callbackAction);
  }
}
