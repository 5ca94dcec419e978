/*
 * Starts the viewer only when the launch key appears in the arguments, taking an optional data
 * folder from them too. Main hooks assembly resolution first, then checks the arguments, tries to
 * load an extra library from the working directory, and opens MainForm with the data path, which
 * may be empty.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace FPSViewer
{
    static class Program
    {
        const string Key = "<launch-key>";
        const string KeySwitch = "-key";
        const string DatapathSwitch = "-datapath";

        [STAThread]
        static void Main(string[] args)
        {
            // Registered before anything else runs so that any later load of an ESub assembly the
            // runtime cannot find goes through the handler below.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

            string path = "";

            // Validate arguments - application cant be started if authentication fails
            if ((args != null) && (args.Length >= 4))
            {
                // The key and data path may come in either order: "-key K -datapath D" and
                // "-datapath D -key K" both give path D. Fewer than four arguments, a wrong key,
                // or no -key in first or third place ends Main silently; a key with no matching
                // -datapath leaves path empty.
                if (args[0].Contains(KeySwitch))
                {
                    if (args[1] != Key)
                        return;

                    if (args[2].Contains(DatapathSwitch))
                        path = args[3];
                }
                else if (args[2].Contains(KeySwitch))
                {
                    if (args[3] != Key)
                        return;

                    if (args[0].Contains(DatapathSwitch))
                        path = args[1];
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            try
            {
                // Looks for the library in the current working directory, not the executable's
                // folder; a failure is written to the console and startup carries on.
                string folderPath = Directory.GetCurrentDirectory();
                string fileName = "lanbelix.dll";
                string fullPath = Path.Combine(folderPath, fileName);
                if (File.Exists(fullPath))
                {
                    Assembly assembly = Assembly.LoadFile(fullPath);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(path));
        }


        static Assembly CurrentDomain_AssemblyResolve(object sender, System.ResolveEventArgs args)
        {
            var an = new AssemblyName(args.Name);
            // Only names beginning with ESub are handled; returning null for others lets the
            // runtime report its usual load failure.
            if (an.FullName.StartsWith("ESub"))
            {
                string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonProgramFilesX86) + @"\Contoso\Internet Submissions\v5";
                // Uses the simple name plus .dll, so the version and culture in the requested full
                // name play no part.
                string epsMessageHandlerPath = Path.Combine(folder, an.Name + ".dll");
                if (File.Exists(epsMessageHandlerPath))
                    return Assembly.LoadFile(epsMessageHandlerPath);
            }
            return null;
        }
    }
}
