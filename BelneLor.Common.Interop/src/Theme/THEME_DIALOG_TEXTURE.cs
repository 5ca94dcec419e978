/*
 * Dialog texture options; ETDT_ENABLETAB is 0x2 | 0x4 = 0x6, which enables the texture together
 * with the tab texture.
 */
namespace BelneLor.Common.Interop.Theme
{
	public enum THEME_DIALOG_TEXTURE : int
	{
		ETDT_DISABLE 			= 0x00000001,
		ETDT_ENABLE 			= 0x00000002,
		ETDT_USETABTEXTURE 		= 0x00000004,
		ETDT_ENABLETAB 			= (ETDT_ENABLE | ETDT_USETABTEXTURE),
	}
}
