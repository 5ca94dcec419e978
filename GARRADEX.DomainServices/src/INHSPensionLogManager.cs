/*
 * Reads and writes the GARRADEX pension log in the folder held by FolderPath.
 */
namespace GARRADEX.DomainServices
{
  public interface INHSPensionLogManager
  {
    string FolderPath { get; set; }
    GARRADEXPensionLog ReadLog();
    bool WriteLog(GARRADEXPensionLog log);
  }
}
