/*
 * Header notification codes are negative numbers stored as uint by unchecked wraparound, so 0-300
 * becomes 4294967296 - 300 = 4294966996. Each ANSI and wide pair differs by 20; for example,
 * HDN_ITEMCLICKA is 0-302 and HDN_ITEMCLICKW is 0-322.
 */
namespace BelneLor.Common.Interop.ComCtl.Header
{
	public enum NOTIFICATION : uint
	{
		/// <summary>
		/// Shares its value with HDN_ITEMCHANGINGA, so converting that value back to a name may
		/// yield either one.
		/// </summary>
		HDN_FIRST             = unchecked((uint)(0-300)),

		HDN_ITEMCHANGINGA     = unchecked((uint)(0-300)),
		HDN_ITEMCHANGINGW     = unchecked((uint)(0-320)),
		HDN_ITEMCHANGEDA      = unchecked((uint)(0-301)),
		HDN_ITEMCHANGEDW      = unchecked((uint)(0-321)),
		HDN_ITEMCLICKA        = unchecked((uint)(0-302)),
		HDN_ITEMCLICKW        = unchecked((uint)(0-322)),
		HDN_ITEMDBLCLICKA     = unchecked((uint)(0-303)),
		HDN_ITEMDBLCLICKW     = unchecked((uint)(0-323)),
		HDN_DIVIDERDBLCLICKA  = unchecked((uint)(0-305)),
		HDN_DIVIDERDBLCLICKW  = unchecked((uint)(0-325)),
		HDN_BEGINTRACKA       = unchecked((uint)(0-306)),
		HDN_BEGINTRACKW       = unchecked((uint)(0-326)),
		HDN_ENDTRACKA         = unchecked((uint)(0-307)),
		HDN_ENDTRACKW         = unchecked((uint)(0-327)),
		HDN_TRACKA            = unchecked((uint)(0-308)),
		HDN_TRACKW            = unchecked((uint)(0-328)),
		HDN_GETDISPINFOA      = unchecked((uint)(0-309)),
		HDN_GETDISPINFOW      = unchecked((uint)(0-329)),
		HDN_BEGINDRAG         = unchecked((uint)(0-310)),
		HDN_ENDDRAG           = unchecked((uint)(0-311)),
		HDN_FILTERCHANGE	  = unchecked((uint)(0-312)),
        HDN_FILTERBTNCLICK    = unchecked((uint)(0-313))
	}
}
