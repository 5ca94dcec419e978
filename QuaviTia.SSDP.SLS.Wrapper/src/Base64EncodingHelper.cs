/*
 * Turns Base64 text into a string by reading the decoded bytes as UTF-8, and reports success
 * through the return value instead of throwing. Any exception, such as malformed Base64 input, is
 * logged and becomes a false result with an empty string and an Error of code 100.
 */
using System;
using System.Text;
using QuaviTia.SSDP.SLS.Core;
using log4net;

namespace QuaviTia.SSDP.SLS.Wrapper
{
  internal class Base64EncodingHelper : IBase64EncodingHelper
  {
    #region Private Members
    private static readonly ILog _log = LogManager.GetLogger(typeof(Base64EncodingHelper));
    #endregion

    #region Methods
    public bool Decode(string data, out string decryptedData, out Error error)
    {
      string methodName = "Decode";
      _log.Debug(string.Format("Entering {0}", methodName));

      bool decodeResult = false;

      try
      {
        UTF8Encoding encoding = new UTF8Encoding();
        Decoder symbolsDecoder = encoding.GetDecoder();
        byte[] todecode_byte = Convert.FromBase64String(data);
        // The decoder is asked for the character count first so the output array is sized exactly;
        // for example, "SGk=" decodes to two bytes, which give the two characters "Hi".
        int charCount = symbolsDecoder.GetCharCount(todecode_byte, 0, todecode_byte.Length);
        char[] decodedChars = new char[charCount];
        symbolsDecoder.GetChars(todecode_byte, 0, todecode_byte.Length, decodedChars, 0);

        decodeResult = true;

        decryptedData = new String(decodedChars);
        error = null;
      }
      catch (Exception ex)
      {
        _log.Error(string.Format("{0} - Caught exception and will return an empty string: ", methodName), ex);

        decodeResult = false;

        decryptedData = string.Empty;

        error = new Error();
        error.Code = 100;
        error.Name = "Base64 Decode Error";
        error.Description = string.Format("Error in base64Decode: {0}", ex.Message);
      }

      _log.Debug(string.Format("Leaving  {0}", methodName));

      return decodeResult;
    }

    #endregion
  }
}
