using SDK.API.Interfaces;
using System.ComponentModel;

namespace PensionProviders.AppServices.Interfaces {

  /// <summary>
  /// Log operations.
  /// </summary>
  [Description("Log Operations")]
  public interface ILogOperations {

    /// <summary>
    /// Example of how to log
    /// </summary>
    IResult ExampleLogCall(CommandOperation operation);
  }
}
