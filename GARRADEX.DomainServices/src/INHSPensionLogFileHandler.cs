/*
 * Saves a GARRADEX pension log to a folder and reads it back; ToFile reports success as a bool.
 */
namespace GARRADEX.DomainServices
{
  public interface INHSPensionLogFileHandler
  {
    bool ToFile(GARRADEXPensionLog log, string folderPath);

    GARRADEXPensionLog FromFile(string folderPath);
  }
}
