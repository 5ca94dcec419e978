using System;

/// <summary>
/// Class to handle assembly load for non-global assembly resolution
/// </summary>
public class CAssemblyLoadHelper
{
    /// <summary>
    /// Localised instance of singleton
    /// </summary>
    private static CAssemblyLoadHelper instance = new CAssemblyLoadHelper();

    /// <summary>
    /// Create a singleton instance
    /// </summary>
    public static CAssemblyLoadHelper Instance()
    {
        // The field initializer already creates the instance, so this branch only runs if the
        // field is ever cleared; the check is not thread-safe.
        if (instance == null)
            instance = new CAssemblyLoadHelper();
        return instance;
    }

    /// <summary>
    /// Singleton private constructor
    /// </summary>
    private CAssemblyLoadHelper()
    {
        // add an event handler for assembly resolve
        System.AppDomain.CurrentDomain.AssemblyResolve += new System.ResolveEventHandler(SageResolveEventHandler);
    }

    /// <summary>
    /// Custom event handler for assembly resolution
    /// </summary>
    private System.Reflection.Assembly SageResolveEventHandler(object @object, System.ResolveEventArgs args)
    {
        // Only names not found by normal probing reach this handler; returning null lets the
        // runtime keep looking or fail with its usual error.
        string fileName;

        // build the assembly name
        System.Reflection.AssemblyName ar = new System.Reflection.AssemblyName(args.Name);
        string arName = ar.Name;

        // don't care about resources assemblies
        string pBuffer = ".resources";
        // Satellite resource assemblies are never searched for here, so culture lookups fall back
        // to the neutral resources.
        if (arName.Contains(pBuffer))
            return null;

        // The search folder is fixed relative to this assembly's own location, not the process
        // working directory.
        string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

        // use the production folder instead
        path = path + "\\API Import Export Module";

        // first check dll
        pBuffer = ".dll";
        string arDll = ar.Name + pBuffer;
        fileName = System.IO.Path.Combine(path, arDll);
        if (System.IO.File.Exists(fileName))
        {
            // LoadFile loads by exact path, so a copy with the same identity loaded from elsewhere
            // can sit beside this one as a distinct assembly.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(fileName);
            GC.KeepAlive(this);
            return assembly;
        }

        // now exe
        fileName = System.IO.Path.ChangeExtension(fileName, ".exe");
        // The .dll path is tried first, so an .exe with the same simple name is only used when no
        // .dll exists.
        if (System.IO.File.Exists(fileName))
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(fileName);
            GC.KeepAlive(this);
            return assembly;
        }

        // can't find it
        return null;
    }
}
