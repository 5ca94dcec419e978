/*
 * Declares a COM interop view of the Windows Script Host shortcut object, with its full path
 * read-only and its target path read-write. The runtime binds the interface to the COM type
 * through the Guid and supplies every member body.
 */
namespace IWshRuntimeLibrary {
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [SuppressMessage(category: "StyleCop.CSharp.NamingRules"
    , checkId: "SA1300:ElementMustBeginWithUpperCaseLetter"
    , Justification = "The name is defined by Wscript")]
   [ComImport]
   [TypeIdentifier()]
   [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
   [DefaultMember("FullName")]
  public interface IWshShortcut {
    /// <summary>
    /// DispId 0 is the COM default-value id, which is why DefaultMember also names FullName.
    /// </summary>
    [DispId(0)]
    string FullName {
      [DispId(0)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [DispId(1005)]
    [SuppressMessage(category: "StyleCop.CSharp.MaintainabilityRules"
    , checkId: "SA1623:PropertySummaryDocumentationMustMatchAccessors"
    , Justification = "Not required for interop definitions")]
    string TargetPath {
      // Strings cross as BSTR both ways. The In on the setter marks the value as passed to COM
      // only.
      [DispId(1005)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(1005)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      set;
    }
  }
}
