/*
 * Header-control message codes offset from 0x1200. Each A code has a W twin for wide strings, for
 * example HDM_GETITEMW = 0x1200 + 11 = 0x120B, which Header sends with LPWStr text.
 */
namespace BelneLor.Common.Interop.ComCtl.Header
{
	public enum MESSAGE : int
	{
		HDM_FIRST             = 0x1200,
		HDM_GETITEMCOUNT      = HDM_FIRST + 0,
		HDM_INSERTITEMA       = HDM_FIRST + 1,
		HDM_INSERTITEMW       = HDM_FIRST + 10,
		HDM_DELETEITEM        = HDM_FIRST + 2,
		HDM_GETITEMA          = HDM_FIRST + 3,
		HDM_GETITEMW          = HDM_FIRST + 11,
		HDM_SETITEMA          = HDM_FIRST + 4,
		HDM_SETITEMW          = HDM_FIRST + 12,
		HDM_LAYOUT            = HDM_FIRST + 5,
		HDM_HITTEST           = HDM_FIRST + 6,
		HDM_GETITEMRECT       = HDM_FIRST + 7,
		HDM_SETIMAGELIST      = HDM_FIRST + 8,
		HDM_GETIMAGELIST      = HDM_FIRST + 9,
		HDM_ORDERTOINDEX	  = HDM_FIRST + 15,
		HDM_CREATEDRAGIMAGE	  = HDM_FIRST + 16,
		HDM_GETORDERARRAY	  = HDM_FIRST + 17,
		HDM_SETORDERARRAY	  = HDM_FIRST + 18,
		HDM_SETHOTDIVIDER	  = HDM_FIRST + 19
	}
}
