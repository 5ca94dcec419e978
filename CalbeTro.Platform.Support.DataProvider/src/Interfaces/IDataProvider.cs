/*
 * Declares a COM-visible contract, under a fixed GUID, whose one method returns a string.
 */
using System;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.Support.DataProvider.Interfaces
{
  [Guid("C60A7F47-022F-4A6B-9133-21E97DF7C11E")]
  [ComVisible(true)]
  public interface IDataProvider
  {
    string GetXML();
  }
}
