using System;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

[assembly: Guid("F7DFED26-2960-4F70-BC5B-A33B3507F073")]

[assembly: AssemblyTitle("CalbeTro.Platform.Common.Assembly.V160")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyVersion("16.0.0.0")]
[assembly: AssemblyProductAttribute("Sage DALRONO Platform v160")]
[assembly: AssemblyInformationalVersionAttribute("16.0.0.0")]
[assembly: AssemblyConfigurationAttribute("Internal - SCM Generated - Release")]
[assembly: AssemblyFileVersionAttribute("16.0.205.0")]

/// <summary>
/// Install folder paths. Every value ends with a directory separator, so a file name can be
/// appended directly.
/// </summary>
public static class SAGE_PATHS
{
	/// <summary>
	/// The application's folder under Program Files: for application "App" on Windows,
	/// "C:\Program Files\App\".
	/// </summary>
	public static readonly string PROGRAM_FILES_DIR = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar + AppDomain.CurrentDomain.SetupInformation.ApplicationName + Path.DirectorySeparatorChar;
	public static readonly string DESKTOP_INSTALL_DIR = PROGRAM_FILES_DIR;
	/// <summary>
	/// Extends the install folder. With the example above this gives
	/// "C:\Program Files\App\Platform\SharedData\".
	/// </summary>
	public static readonly string SHARED_DIR = DESKTOP_INSTALL_DIR + "Platform" + Path.DirectorySeparatorChar + "SharedData" + Path.DirectorySeparatorChar;
}
