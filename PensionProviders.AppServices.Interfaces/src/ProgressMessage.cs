namespace PensionProviders.AppServices.Interfaces
{
  using SDK.API.Interfaces;

  /// <summary>
  /// Our implementation of IPdxMessage
  /// </summary>
  public class ProgressMessage : IPdxMessage
  {
    /// <summary>
    /// Gets or sets the Message
    /// </summary>
    public string Message { get; set; }
  }
}
