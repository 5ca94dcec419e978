/*
 * Managed view of a shell item ID list that holds only its first SHITEMID.
 */
namespace BelneLor.Common.Interop.Shell32
{
	public struct ITEMIDLIST
	{
		public SHITEMID mkid;
	}
}
