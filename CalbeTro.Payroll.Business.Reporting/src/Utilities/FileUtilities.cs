using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;

namespace CalbeTro.Payroll.Business.Reporting.Utilities
{
	class FileUtilities
	{
		// Get path where all files will be loaded from.
		public static string GetAppFilesPath()
		{
			// Build the path if the AppData.txt file is found in the assembly folder the AppData.txt can hold path information to be re-directed the files directory 
			StringBuilder sBuilder = new StringBuilder();
			// Get the directory where the Assembly is run from.
			sBuilder.Append(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
			
			// If AppData.txt exists then re-direct path and read files path from the first line of its content
			Directory.GetFiles(sBuilder.ToString(), "AppData.txt", SearchOption.TopDirectoryOnly);
			// When AppData.txt sits next to the assembly, its first line replaces the whole path.
			// An empty file makes ReadAllLines(...)[0] throw.
			if (Directory.GetFiles(sBuilder.ToString(), "AppData.txt", SearchOption.TopDirectoryOnly).Length != 0)
			{
				string strAppPath = Path.Combine(sBuilder.ToString(), "AppData.txt");
				sBuilder.Remove(0, sBuilder.Length);
				sBuilder.Append(File.ReadAllLines(strAppPath)[0]);
			}
			// The path has no trailing separator, so callers join names with Path.Combine.
			return sBuilder.ToString();
		}
	
	}
}
