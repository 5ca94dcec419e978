namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// Submission Header DTO
  /// </summary>
  public class SubmissionHeaderDTO : IDTO
  {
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
    /// Gets or sets the Name
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the Text
    /// </summary>
    public string Text { get; set; }

    /// <summary>
    /// Gets or sets the Constraint
    /// </summary>
    public string[] Constraint { get; set; }

    /// <summary>
    /// Gets or sets the Type
    /// </summary>
    public PreviewFieldType? Type { get; set; }

    /// <summary>
    /// Gets or sets the Validation
    /// </summary>
    public string Validation { get; set; }

    /// <summary>
    /// Gets or sets the ValidationMessage
    /// </summary>
    public string ValidationMessage { get; set; }

    /// <summary>
    /// Gets or sets the DefaultValue
    /// </summary>
    public string DefaultValue { get; set; }

    /// <summary>
    /// Gets or sets the FriendlyName
    /// </summary>
    public string FriendlyName { get; set; }

    /// <summary>
    /// Gets or sets the Description
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Gets or sets the Format
    /// </summary>
    public string Format { get; set; }

    /// <summary>
    /// Gets or sets the Options
    /// </summary>
    public IEnumerable<string> Options { get; set; }

    /// <summary>
    /// Format readable string for class instance
    /// </summary>
    /// <returns>Formated string for class instance</returns>
    public override string ToString()
    {
      // Same format as HeaderDTO.ToString; a null Type leaves only " Name", and a null Name leaves
      // a trailing space.
      return string.Format("{0} {1}", this.Type, this.Name);
    }
  }
}
