namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// Header DTO
  /// </summary>
  public class HeaderDTO : IDTO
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
    /// Gets or sets the Key
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Gets or sets the DefaultValue
    /// </summary>
    public string DefaultValue { get; set; }

    /// <summary>
    /// Gets or sets the FriendlyName
    /// </summary>
    public string FriendlyName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the column is to be read-only
    /// </summary>
    public bool Readonly { get; set; }

    /// <summary>
    /// Format readable string for class instance
    /// </summary>
    /// <returns>Formated string for class instance</returns>
    public override string ToString()
    {
      // Type is nullable, so an unset Type gives a leading space, for example " Salary" instead of
      // "Text Salary".
      return string.Format("{0} {1}", this.Type, this.Name);
    }
  }
}
