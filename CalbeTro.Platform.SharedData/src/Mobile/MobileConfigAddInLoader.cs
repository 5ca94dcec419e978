/*
 * Loads an add-in object from a DLL in the desktop install directory and returns it as
 * ISBDConfigAddIn. Load tries the integration assembly first and falls back to the test assembly
 * only when the first gives null. If both give null, it throws MobileConfigAddInTypeException with
 * a null type.
 */
using System;
using System.IO;
using System.Reflection;
using CalbeTroPlatformInterfaces;

namespace CalbeTro.Platform.SharedData.Mobile
{
  /// <summary>
  /// This is basically a DLL loader that will locate and load into memory the ISBDConfigAddIn.
  /// </summary>
  internal static class MobileConfigAddInLoader
  {
    private static readonly string IntegrationAssemblyName = "Sage.Mobile.Sage50Mobile.Sage50MobileAddIn.Integration.dll";
    private static readonly string AddInTypeName = "Sage.Mobile.Sage50Mobile.Sage50MobileAddIn.Integration.MobileConfigAddin";

    private static readonly string TestAppIntegrationAssemblyName = "CalbeTro.Platform.TestMobile.dll";
    private static readonly string TestAppAddInTypeName = "CalbeTro.Platform.TestMobile.MobileConfigAddin";

    public static ISBDConfigAddIn Load()
    {
      var addInPath = Path.Combine(SAGE_PATHS.DESKTOP_INSTALL_DIR, IntegrationAssemblyName);
      var testAppAddInPath = Path.Combine(SAGE_PATHS.DESKTOP_INSTALL_DIR, TestAppIntegrationAssemblyName);
      ISBDConfigAddIn configAddIn = null;

      // A missing file or an object that isn't ISBDConfigAddIn yields null here, which triggers
      // the fallback.
      configAddIn = LoadType(addInPath, AddInTypeName);

      if (configAddIn == null)
      {
        configAddIn = LoadType(testAppAddInPath, TestAppAddInTypeName);
      }
      if (configAddIn == null)
        throw new MobileConfigAddInTypeException(null);

      return configAddIn;
    }

    private static ISBDConfigAddIn LoadType(string path, string typeName)
    {
      ISBDConfigAddIn configAddIn = null;
      if (File.Exists(path))
      {
        // GetType with throwOnError true throws when the type name is absent instead of returning
        // null; the as cast returns null for an object that doesn't implement the interface.
        configAddIn = Activator.CreateInstance(Assembly.LoadFrom(path).GetType(typeName, true)) as ISBDConfigAddIn;
      }
      return configAddIn;
    }
  }

  public sealed class MobileConfigAddInTypeException : Exception
  {
    private readonly string _msg;

    /// <summary>
    /// Returns the text chosen in the constructor, because no message is passed to the base
    /// Exception.
    /// </summary>
    public override string Message { get { return _msg; } }

    public MobileConfigAddInTypeException(Type addInType)
    {
      // A null type, as Load passes, selects the "could not be resolved" text; otherwise the
      // message names the type.
      if (addInType == null)
      {
        _msg = "Mobile Add In Type could not be resolved";
        return;
      }

      _msg = string.Format("Type {0} could not be converted to ISBDConfigAddIn", addInType.FullName);
    }
  }
}
