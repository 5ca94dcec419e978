/*
 * Holds a name and a size; ToString returns only the name, so joined output shows no size.
 */
using System;

namespace CalbeTro.Platform.Support.DataProvider
{
  class OfficeRegObject
  {
    public readonly String Name  = "";
    public readonly UInt32 Size  = 0;

    public OfficeRegObject(String name, UInt32 size)
    {
      Name = name;
      Size = size;
    }

    public override string ToString()
    {
      return Name;
    }
  }
}
