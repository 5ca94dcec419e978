using QuaviTia.SSDP.SLS.Core;

namespace QuaviTia.SSDP.SLS.Wrapper
{
  /// <summary>
  /// Turns the base64 documents that the licence service returns into text.
  /// </summary>
  public interface IBase64EncodingHelper
  {
    bool Decode(string data, out string decryptedData, out Error error);
  }
}
