namespace PensionProviders.AppServices.Interfaces.Providers
{
  /// <summary>
  /// Filter DTO
  /// </summary>
  public class FilterDTO
  {
    /// <summary>
    /// Gets or sets the StatusType
    /// </summary>
    public Status StatusType { get; set; }

    /// <summary>
    /// Gets or sets the Start
    /// </summary>
    public int Start { get; set; }

    /// <summary>
    /// Gets or sets the Length
    /// </summary>
    public int Length { get; set; }
  }
}
