/*
 * Resolves a dotted class name to an assembly by trying ever shorter prefixes of the name, then
 * creates instances through reflection. Load tries, in order, a cached file location, the
 * runtime's name lookup, a .dll beside this library, the name as a path, and finally a scan of the
 * application base directory for prefix-named DLLs. Each first lookup stores the result in a
 * static cache under its lock, with an empty string marking a name that failed, so a miss is never
 * retried.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using System.IO;

using BelneLor.Common.Exceptions;
using BelneLor.Common.Helper;

namespace BelneLor.Common.Utilities
{
	/// <summary>
	/// This class provides utilities that can be used against the Assembly Reflection object and associated
	/// metadata.
	/// </summary>
	public class Assembly
	{
		private Assembly() {}
    private static Hashtable _oNamespaceCache = new Hashtable();
		private const string EXTDLL = ".dll";

       /// <summary>
		   /// This method will create a new object instance of the specified class within the specified assembly.
		   /// </summary>
		public static object CreateFrom(string fullClassName, object[] args)
		{
			System.Reflection.Assembly asm = LoadFrom(fullClassName);
			if (asm == null)
			{
				ExceptionManager.ThrowInvalidArgumentException();
			}
			Type type = asm.GetType(fullClassName);
			if (type == null)
			{
				ExceptionManager.ThrowInvalidArgumentException();
			}
			return Activator.CreateInstance(type, args, null);
		}

		/// <summary>
		/// Splits at the last dot: "A.B.C" gives assembly name "A.B" and class name "C"; a name
		/// with no dot goes to ExceptionManager.
		/// </summary>
		public static void SplitClassName(string fullClassName, out string assemblyName, out string className)
		{
			int iDelimiter = fullClassName.LastIndexOf('.');
			if (iDelimiter == -1)
			{
				ExceptionManager.ThrowInvalidArgumentException();
			}
			assemblyName = fullClassName.Substring(0, iDelimiter);
			className = fullClassName.Substring(iDelimiter + 1);
		}

		public static System.Reflection.Assembly LoadFrom(string fullClassName)
		{
			string assemblyName, className;
			SplitClassName(fullClassName, out assemblyName, out className);
			System.Reflection.Assembly asm = Load(assemblyName);
			if (asm == null)
			{
				// Drops one trailing segment per pass: for "A.B.C.D", after "A.B.C" fails it tries
				// "A.B", then "A", stopping at the first hit.
				while (true)
				{
					int val = assemblyName.LastIndexOf('.');

					if (val == -1)
					{
						break;
					}

					assemblyName = assemblyName.Substring(0, val);
					asm = Load(assemblyName);
					if (asm != null)
					{
						break;
					}
				}
			}

			//Try for everything else
			if (asm == null)
			{
				// If no prefix loads, the full class name itself is tried as an assembly name or
				// path.
				asm = Load(fullClassName);
			}
			return asm;
		}

		public static System.Reflection.Assembly Load(string nameSpace)
		{
			System.Reflection.Assembly oAssembly = null;
			lock (_oNamespaceCache.SyncRoot)
			{
				string origNameSpace = nameSpace;
				string location = (string)_oNamespaceCache[nameSpace];
				if (location != null)
				{
					if (location.Length == 0)
					{
						return null;
					}
					else
					{
						try
						{
							oAssembly = System.Reflection.Assembly.LoadFrom(location);
						}
						catch
						{
							oAssembly = null;
						}
					}
				}

				try 
				{
					if (oAssembly == null)
					{
						oAssembly = System.Reflection.Assembly.Load(nameSpace);
					}
				}
				catch (Exception)
				{
					oAssembly = null;
				}

				try
				{
					if (oAssembly == null)
					{
						string ext = nameSpace + EXTDLL;
						oAssembly = System.Reflection.Assembly.LoadFrom(System.IO.Path.GetDirectoryName(Resources.DummyType.Module.FullyQualifiedName) + "\\" + ext);
					}
				}
				catch (Exception)
				{
					oAssembly = null;
				}

				try
				{
					if (oAssembly == null)
					{
						oAssembly = System.Reflection.Assembly.LoadFrom(nameSpace);
					}
				}
				catch (Exception)
				{
					oAssembly = null;
				}

				if (oAssembly == null)
				{
					// Each pass shortens the name by one segment and lists files matching that
					// prefix followed by *.dll, keeping the first one that contains a type named
					// origNameSpace, the full name first passed in.
					for (int iPos = nameSpace.LastIndexOf("."); iPos != -1 && oAssembly == null; iPos = nameSpace.LastIndexOf("."))
					{	
						nameSpace = nameSpace.Substring(0, iPos);
						string extension = nameSpace + "*.dll";
						string dir = AppDomain.CurrentDomain.BaseDirectory;
						foreach (string oFile in Directory.GetFiles(dir, extension))
						{
							System.Reflection.Assembly oTempAssembly = null;
							try
							{
								oTempAssembly = System.Reflection.Assembly.LoadFile(Path.Combine(dir, oFile));
							}
							catch
							{
								oTempAssembly = null;
							}
							if (oTempAssembly != null && oTempAssembly.GetType(origNameSpace) != null)
							{
								oAssembly = oTempAssembly;
								break;
							}
						}
					}
				}

				//Store the value in cache
				if (location == null)
				{
					// Only a name seen for the first time is cached; an entry found on entry stays
					// as it was.
					if (oAssembly == null)
					{
						_oNamespaceCache[origNameSpace] = string.Empty;
					}
					else
					{
						_oNamespaceCache[origNameSpace] = oAssembly.Location;
					}
				}
			}
			return oAssembly;
		}
	}
}
