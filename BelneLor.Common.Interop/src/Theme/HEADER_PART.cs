/*
 * Theme part IDs for header controls, with one state enum per part, all one-based. The sort-arrow
 * part uses up and down states instead of normal, hot and pressed, so pick the state enum that
 * matches the part being drawn.
 */
namespace BelneLor.Common.Interop.Theme
{
	public enum HEADER_PART : int
	{
		HP_HEADERITEM		= 1,
		HP_HEADERITEMLEFT	= 2,
		HP_HEADERITEMRIGHT	= 3,
		HP_HEADERSORTARROW	= 4
	}

	public enum HEADER_HEADERITEM_STATE : int
	{
		HIS_NORMAL			= 1,
		HIS_HOT				= 2,
		HIS_PRESSED			= 3,
	}

	public enum HEADER_HEADERITEMLEFT_STATE : int
	{
		HILS_NORMAL			= 1,
		HILS_HOT			= 2,
		HILS_PRESSED		= 3,
	}

	public enum HEADER_HEADERITEMRIGHT_STATE : int
	{
		HIRS_NORMAL			= 1,
		HIRS_HOT			= 2,
		HIRS_PRESSED		= 3,
	}

	public enum HEADER_HEADERITEMARROW_STATE : int
	{
		HSAS_SORTUP			= 1,
		HSAS_SORTDOWN		= 2,
	}
}
