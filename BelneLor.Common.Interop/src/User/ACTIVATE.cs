/*
 * Activation codes carried by window activation messages, where zero means inactive.
 */
namespace BelneLor.Common.Interop.User
{
	public enum ACTIVATE : int
	{
		WA_INACTIVE		= 0x00,
		WA_ACTIVE		= 0x01,
		WA_CLICKACTIVE	= 0x02
	}
}
