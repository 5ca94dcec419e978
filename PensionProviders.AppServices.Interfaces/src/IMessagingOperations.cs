using System;
using System.ComponentModel;
using SDK.API.Interfaces;

namespace PensionProviders.AppServices.Interfaces {

  /// <summary>
  /// Messaging Operations
  /// </summary>
  [Description("Messaging Operations")]
  public interface IMessagingOperations {

    /// <summary>
    /// Registers a handler for an IPdxMessage type handler.
    /// </summary>
    IResult RegisterHandler<T>(Action<T> handler) where T : IPdxMessage;

    /// <summary>
    /// Clears all registered message handlers.
    /// </summary>
    IResult ClearHandlers();
  }
}
