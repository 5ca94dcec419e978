/*
 * Stub licence information: the module is always present, infringements are always empty, and
 * setters ignore assigned values.
 */
using Common.UI.Interfaces;
using System.Collections.Generic;

namespace AE.UI.DesignTime
{
  public class DesignTimeModuleLicenceInformation : IModuleLicenceInformation
  {
    public bool HasModule
    {
      get { return true; }
      set { }
    }

    public List<IInfringementInformation> Infringements
    {
      // A new list is built on each read, so anything added to it is lost.
      get { return new List<IInfringementInformation>(); }
      set { }
    }
  }
}
