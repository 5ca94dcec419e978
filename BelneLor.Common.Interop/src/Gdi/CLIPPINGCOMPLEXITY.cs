/*
 * Region types returned by GDI clipping calls, where ERROR is zero.
 */
namespace BelneLor.Common.Interop.Gdi
{
	public enum CLIPPINGCOMPLEXITY : int
	{
		ERROR = 0,
		NULLREGION = 1,
		SIMPLEREGION = 2,
		COMPLEXREGION = 3
	}
}
