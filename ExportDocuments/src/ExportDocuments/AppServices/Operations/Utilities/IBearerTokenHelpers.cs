using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Operations.Utilities {

  /// <summary>
  /// CloudId is 0, so an unset field of this type selects CloudId.
  /// </summary>
  public enum BearerTokenMode {

    /// <summary>Create a token using the cloudId details only.</summary>
    CloudId = 0,

    /// <summary>Create a token using SolviVan (Redis) cached tokens.</summary>
    SolviVan = 1,
  }

  /// <summary>
  /// CleanUpCloudId is the counterpart to creating a CloudId token. Call it with the same company
  /// UID once the work for that company is finished.
  /// </summary>
  public interface IBearerTokenHelpers {

    /// <summary>
    /// Creates a  bearer token using the tokens specified in the Globals
    /// </summary>
    string CreateBearerToken(string companyUID, IValidationCollection log);

    /// <summary>
    /// Creates a  bearer token using the tokens specified in the Globals
    /// </summary>
    /// <param name="forceInteraction">if true then do not use the cache and force user interaction</param>
    string CreateBearerToken(string companyUID, IValidationCollection log, bool forceInteraction);

    /// <summary>
    /// Finishes using the cloudId tokens.
    /// </summary>
    void CleanUpCloudId (string companyUID, IValidationCollection log);
  }

}
