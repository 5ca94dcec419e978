namespace PensionProviders.AppServices.Interfaces
{
  /// <summary>
  /// A message the pension providers service sends to the handlers registered for its type
  /// (IMessagingOperations.RegisterHandler), such as ProgressMessage.
  /// </summary>
  public interface IPdxMessage
  {
  }
}
