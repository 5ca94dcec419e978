/*
 * Finds assemblies the runtime cannot resolve by looking in the folder of the executing assembly,
 * first for a .dll and then for an .exe with the requested simple name. The private constructor
 * subscribes to AppDomain.AssemblyResolve. The static field initializer creates the single
 * instance when the type initializes, so Instance() normally returns that one.
 */
using System;
using System.Reflection;
using System.IO;
namespace lanbeLix
{
    public class CAssemblyLoadHelper
    {
        public static CAssemblyLoadHelper Instance()
        {
            if (instance == null)
            {
                instance = new CAssemblyLoadHelper();
            }
            return instance;
        }
        private CAssemblyLoadHelper()
        {
            AppDomain.CurrentDomain.AssemblyResolve +=
           new ResolveEventHandler(SageResolveEventHandler);

        }

        Assembly SageResolveEventHandler(object sender, ResolveEventArgs args)
        {

            AssemblyName AssemblyNameEntry = new AssemblyName(args.Name);
            // Only the simple name from the request is used, so version, culture and public key
            // token play no part in the match.
            string AssemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            string AssemblyDllPath = Path.Combine(AssemblyPath, AssemblyNameEntry.Name + ".dll");
            if (File.Exists(AssemblyDllPath))
            {
                var assem = Assembly.LoadFile(AssemblyDllPath);
                GC.KeepAlive(this);
                return assem;
            }

            // Tries the same base name with .exe instead, e.g. Foo.dll becomes Foo.exe.
            AssemblyDllPath = Path.ChangeExtension(AssemblyDllPath, ".exe");

            if (File.Exists(AssemblyDllPath))
            {
                var assem = Assembly.LoadFile(AssemblyDllPath);
                GC.KeepAlive(this);
                return assem;
            }
            // Returning null lets the runtime go on and report the load failure.
            return null;
        }
   
        private static CAssemblyLoadHelper instance = new CAssemblyLoadHelper();
    }
}
