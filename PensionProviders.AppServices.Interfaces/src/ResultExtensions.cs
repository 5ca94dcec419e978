namespace PensionProviders.AppServices.Interfaces
{
  using System.Linq;
  using SDK.API.Interfaces;

  /// <summary>
  /// Set of helpful Extensions for <see cref="IResult"/>
  /// </summary>
  public static class ResultExtensions
  {
    /// <summary>
    /// Check if <see cref="IValidationCollection"/> contains an error with the given code
    /// </summary>
    /// <param name="log">current log or null</param>
    /// <param name="errorCode">error code to look for</param>
    /// <returns>true if the error detected, false otherwise</returns>
    private static bool HasErrorType(this IValidationCollection log, ErrorCode errorCode)
    {
      // A null log counts as having no errors, so every public check below can pass a missing
      // Validation straight through without a guard of its own.
      if (log == null)
      {
        return false;
      }

      // The match is on the numeric Id only, so any entry whose Id equals the cast ErrorCode value
      // counts, whatever its message or source.
      return log.Any(l => l.Id == (int)errorCode);
    }

    /// <summary>
    /// Check if <see cref="IValidationCollection"/> contains Unauthorised error
    /// </summary>
    /// <param name="log">current log or null</param>
    /// <returns>true if unauthorised error detected, false otherwise</returns>
    public static bool Unauthorised(this IValidationCollection log)
    {
      // Null handling is left to HasErrorType, which returns false for a null log.
      return log.HasErrorType(ErrorCode.Unauthorised);
    }

    /// <summary>
    /// Check if <see cref="IValidationCollection"/> contains UserCancelled error
    /// </summary>
    /// <param name="log">current log or null</param>
    /// <returns>true if user has cancelled (silent unauthorised error), false otherwise</returns>
    public static bool UserCancelled(this IValidationCollection log)
    {
      // HasErrorType already returns false for null; this early return gives the same result.
      if (log == null)
      {
        return false;
      }

      return log.HasErrorType(ErrorCode.UserCancelled);
    }

    /// <summary>
    /// Check if <see cref="IValidationCollection"/> contains Forbidden error
    /// </summary>
    /// <param name="log">current log or null</param>
    /// <returns>true if Forbidden error detected, false otherwise</returns>
    public static bool Forbidden(this IValidationCollection log)
    {
      if (log == null)
      {
        return false;
      }

      // This compares against the literal 403 rather than an ErrorCode member, so a change to the
      // ErrorCode values does not affect this check.
      return log.Any(logEntry => logEntry.Id == 403);
    }

    /// <summary>
    /// Check if <see cref="IResult"/> contains Unauthorised error
    /// </summary>
    /// <param name="result">current operation result or null</param>
    /// <returns>true if unauthorised error detected, false otherwise</returns>
    public static bool Unauthorised(this IResult result)
    {
      // A null result reads as "not unauthorised", so callers cannot use false to tell a missing
      // result from a clean one.
      if (result == null)
      {
        return false;
      }
      else
      {
        // Validation may be null here; the collection overload treats that as false rather than
        // throwing.
        return result.Validation.Unauthorised();
      }
    }

    /// <summary>
    /// Check if <see cref="IResult"/> contains UserCancelled error
    /// </summary>
    /// <param name="result">current operation result or null</param>
    /// <returns>true if user has cancelled (silent unauthorised error), false otherwise</returns>
    public static bool UserCancelled(this IResult result)
    {
      if (result == null)
      {
        return false;
      }
      else
      {
        return result.Validation.UserCancelled();
      }
    }

    /// <summary>
    /// Check if <see cref="IResult"/> contains Forbidden error
    /// </summary>
    /// <param name="result">current operation result or null</param>
    /// <returns>true if forbidden error detected, false otherwise</returns>
    public static bool Forbidden(this IResult result)
    {
      if (result == null)
      {
        return false;
      }
      else
      {
        return result.Validation.Forbidden();
      }
    }

    /// <summary>
    /// Add <see cref="IValidationCollection"/> to the log
    /// </summary>
    /// <param name="log">current log</param>
    /// <param name="other">other error(s) to add</param>
    public static void Add(this IValidationCollection log, IValidationCollection other)
    {
      // With no target log the entries of other are silently dropped.
      if (log == null)
      {
        return;
      }

      if (other != null)
      {
        // Entries are appended in their original order, with no de-duplication; merging the same
        // collection twice doubles its entries.
        foreach (IValidationResult otherEntry in other)
        {
          log.Add(otherEntry);
        }
      }
    }

    /// <summary>
    /// Add <see cref="IValidationCollection"/> from result to the log
    /// </summary>
    /// <param name="log">current log</param>
    /// <param name="other">other result that will be added</param>
    public static void Add(this IValidationCollection log, IResult other)
    {
      // Only a result that carries a Validation collection is merged; a null result or a null
      // Validation adds nothing.
      if (log != null && other != null && other.Validation != null)
      {
        log.Add(other.Validation);
      }
    }

    /// <summary>
    /// Add the entries of another collection to the log (the same as Add)
    /// </summary>
    public static void AddRange(this IValidationCollection log, IValidationCollection other)
    {
      log.Add(other);
    }

    /// <summary>
    /// Check that the log holds no error
    /// </summary>
    public static bool Success(this IValidationCollection log)
    {
      return log.Succeeded;
    }
  }
}
