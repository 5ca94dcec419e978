/*
 * Works out the application's data folder. AppDataPath starts from the folder that holds the
 * executing assembly. If an appdata.txt file there names an existing directory, it returns that
 * directory; otherwise it returns the assembly folder.
 */
using System.IO;
using System.Reflection;

namespace SDK.CrossCutting
{
	public class Paths
	{
		private const string AppDataTxt = "appdata.txt";

		public static string AppDataPath()
		{
			var installationPath = GetInstallFilesFolder();

            if (string.IsNullOrEmpty(installationPath))
			{
				throw new InvalidDataException("Payroll doesn't appear to be installed on this machine.");
			}

            return GetDataPath(installationPath, AppDataTxt);
        }

		private static string GetInstallFilesFolder()
		{
			// The trailing backslash lets GetDataPath append a file name directly.
			var strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";

			return strPath;
		}

		//get the related datafolder
		//if there is a data txt file and it contains a valid path
		//  use that path
		//else
		//	get the path to where this program is executing from
		private static string GetDataPath(string path, string filename)
		{
			var data = path + filename;

			if (File.Exists(data))
			{
				var dataPath = ReadTxtFile(data);
				
				if (string.IsNullOrEmpty(dataPath))
				{
					return path;
				}

				return dataPath;
			}

			return path;
		}

		private static string ReadTxtFile(string appdataFile)
		{
			if (!File.Exists(appdataFile))
			{
				return string.Empty;
			}

			string path;
			using (var streamReader = new StreamReader(appdataFile))
			{
				path = streamReader.ReadToEnd();
				streamReader.Close();
			}

            if (path != null)
            {
                path = path.Trim();
                // Gives the result the same form as the install folder; for example, D:\Data
                // becomes D:\Data\.
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }

                // A directory that does not exist yields an empty string, which makes GetDataPath
                // fall back to the install folder.
                if (Directory.Exists(path))
                {
                    return path;
                }
            }

			return string.Empty;
		}
	}
}
