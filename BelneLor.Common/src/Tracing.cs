/*
 * Declares the trace category names for general, cache and paging output, and builds one shared
 * Trace and one shared Debug, each from all three names plus the general one.
 */
using BelneLor.Common.Diagnostics;

namespace BelneLor.Common
{
	internal class Tracing
	{
		private Tracing() {}

		#region "Trace and Debug Points"

      public const string GENERAL = "BelneLor.Common";
      public const string CACHE = "BelneLor.Common[Cache]";
      public const string PAGING = "BelneLor.Common[Paging]";

	  public static readonly string[] OPTIONS = new string[] { GENERAL, CACHE, PAGING };

	  public static readonly Trace Trace = new Trace(OPTIONS, GENERAL);
	  public static readonly Debug Debug = new Debug(OPTIONS, GENERAL);
      #endregion
   }
}
