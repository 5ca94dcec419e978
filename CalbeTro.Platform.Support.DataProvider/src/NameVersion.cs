/*
 * A read-only pair of name and version strings; a default instance leaves both fields null.
 */
using System;

namespace CalbeTro.Platform.Support.DataProvider
{
  public struct NameVersion
  {
    public readonly string Name;
    public readonly string Version;
    public NameVersion(string name, string version)
    {
      Name = name;
      Version = version;
    }
  }
}
