/*
 * Option bits for the shell folder-browse dialog. The low bits restrict or extend what can be
 * returned, while the bits from 0x1000 up browse for computers or printers or include files.
 */
using System;

namespace BelneLor.Common.Interop.Shell32
{
	[Flags]
	public enum BROWSEINFOFLAGS : int
	{
		BIF_RETURNONLYFSDIRS	= 0x00000001,
		BIF_DONTGOBELOWDOMAIN	= 0x00000002,
		BIF_STATUSTEXT			= 0x00000004,
		BIF_RETURNFSANCESTORS	= 0x00000008,
		BIF_EDITBOX				= 0x00000010,
		BIF_VALIDATE			= 0x00000020,
		BIF_BROWSEFORCOMPUTER	= 0x00001000,
		BIF_BROWSEFORPRINTER	= 0x00002000,
		BIF_BROWSEINCLUDEFILES	= 0x00004000
	}
}
