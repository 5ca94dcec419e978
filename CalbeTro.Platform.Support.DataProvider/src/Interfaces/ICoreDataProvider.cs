/*
 * Extends the COM-visible provider contract with a settable active application name, while this
 * interface itself is hidden from COM.
 */
using System;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.Support.DataProvider.Interfaces
{
  [Guid("C6448179-70FA-499C-A64B-A44D08C2B3EB")]
  [ComVisible(false)]
  public interface ICoreDataProvider : IDataProvider 
  {
    string ActiveApplicationName { get; set; }
  }
}
