namespace PensionProviders.AppServices.Interfaces
{
  using System;
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// Preview result DTO
  /// </summary>
  public class PreviewResultDTO : IDTO
  {
    /// <summary>
    /// Starting at string.Empty means a freshly built instance has a non-null Provider, so ToString
    /// and string use work before any assignment.
    /// </summary>
    private string _provider = string.Empty;

    /// <summary>
    /// Gets or sets the UID
    /// </summary>
    public IClientIdentifier UID { get; set; }

    /// <summary>
    /// Gets or sets the Parent
    /// </summary>
    public IClientIdentifier Parent { get; set; }

    /// <summary>
    /// Gets or sets the Validators
    /// </summary>
    public ICollection<IPropertyValidator> Validators { get; set; }

    /// <summary>
    /// Gets or sets the Headers
    /// </summary>
    public HeaderDTO[] Headers { get; set; }

    /// <summary>
    /// Gets or sets the Submissions
    /// </summary>
    public SubmissionHeaderDTO[] Submissions { get; set; }

    /// <summary>
    /// Gets or sets the Summaries
    /// </summary>
    public Summary[] Summaries { get; set; }

    /// <summary>
    /// Gets or sets the ValidationResults
    /// </summary>
    public Providers.PDXValidationResultDTO[] ValidationResults { get; set; }

    /// <summary>
    /// Gets or sets SubmissionProviderValidationResults
    /// </summary>
    public Providers.PDXProviderValidationResultDTO[] SubmissionProviderValidationResults { get; set; }

    /// <summary>
    /// Gets or sets the Json
    /// </summary>
    public string Json { get; set; }

    /// <summary>
    /// Gets or sets the Provider
    /// </summary>
    public string Provider
    {
      // The setter stores null as given, so only the initial value is guaranteed non-null.
      get => this._provider;
      set => this._provider = value;
    }

    /// <summary>
    /// Gets or sets the ProviderFriendlyName
    /// </summary>
    public string ProviderFriendlyName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the provider is Web Only Provider
    /// </summary>
    public bool IsWebOnly { get; set; }

    /// <summary>
    /// Gets or sets the ExportType
    /// </summary>
    public ImportExportRequestType ExportType { get; set; }

    /// <summary>
    /// Gets or sets the CreationDate
    /// </summary>
    public DateTime CreationDate { get; set; }

    /// <summary>
    /// Gets or sets the StatusDescription
    /// </summary>
    public string StatusDescription { get; set; }

    /// <summary>
    /// Gets or sets the ExportID
    /// </summary>
    public int ExportID { get; set; }

    /// <summary>
    /// Gets or sets the Filename
    /// </summary>
    public string Filename { get; set; }

    /// <summary>
    /// Gets or sets the State
    /// </summary>
    public ImportExportStateType State { get; set; }

    /// <summary>
    /// Format readable string for class instance
    /// </summary>
    /// <returns>Formated string for class instance</returns>
    public override string ToString()
    {
      // With Provider "ProviderA" and ExportType Export this gives "ProviderA-Export"; a null
      // Provider gives a leading dash, such as "-Export".
      return string.Format("{0}-{1}", this.Provider, this.ExportType);
    }
  }
}
