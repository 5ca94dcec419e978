using System;

namespace BelneLor.Common.Interop.Gdi
{
	/// <summary>
	/// Specifies how text is aligned horizontally and vertically and how new-line characters are specified.
	/// </summary>
	[Flags]
	public enum DT_FLAGS : uint
	{
		/// <summary>
		/// DWORD Justification
		/// </summary>
		DT_TOP						= 0x00000000,
		/// <summary>
		/// DWORD Justification
		/// </summary>
		DT_LEFT						= 0x00000000,
		/// <summary>
		/// DWORD Justification
		/// </summary>
		DT_CENTER					= 0x00000001,
		/// <summary>
		/// DWORD Justification
		/// </summary>
		DT_RIGHT					= 0x00000002,
		/// <summary>
		/// DWORD Justification
		/// </summary>
		DT_VCENTER					= 0x00000004,
		/// <summary>
		/// DWORD Justification
		/// </summary>
		DT_BOTTOM					= 0x00000008,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_WORDBREAK				= 0x00000010,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_SINGLELINE				= 0x00000020,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_EXPANDTABS				= 0x00000040,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_TABSTOP					= 0x00000080,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_NOCLIP					= 0x00000100,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_EXTERNALLEADING			= 0x00000200,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_CALCRECT					= 0x00000400,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_NOPREFIX					= 0x00000800,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_INTERNAL					= 0x00001000,

		/// <summary>
		/// DWORD Format
		/// </summary>
		/// <remarks>
		/// If you use this value, DT_INTERNAL is implied. Since each control defines its own editing capabilities, you typically do not use this value to create an edit control. For example, you cannot call DrawText with DT_EDITCONTROL and call EM_SETSEL to select a range of characters.
		/// </remarks>
		DT_EDITCONTROL				= 0x00002000,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_PATH_ELLIPSIS			= 0x00004000,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_END_ELLIPSIS				= 0x00008000,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_MODIFYSTRING				= 0x00010000,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_RTLREADING				= 0x00020000,
		/// <summary>
		/// DWORD Format
		/// </summary>
		DT_WORD_ELLIPSIS			= 0x00040000,
		/// <summary>
		/// Windows XP:  DWORD Format
		/// <para>Truncates any word that does not fit in the rectangle instead of trying to break the word. When this value is used, the default behavior is to break the line at the end of ellipses.</para>
		/// <para>This value is supported on Windows XP and but not on Window Vista and later versions although it is theoretically possible to pass this flag to DrawText on those platforms.</para>
		/// </summary>
		DT_NOFULLWIDTHCHARBREAK		= 0x00080000,
		/// <summary>
		/// Windows XP:  DWORD Format
		/// <para>The String does not contain an ampersand character (&amp;).</para>
		/// <para>This eliminates an extra scan of the entire string that DrawTextExW would normally perform to check for ampersand characters following a prefix character.</para>
		/// </summary>
		DT_HIDEPREFIX				= 0x00100000,
		/// <summary>
		/// Windows XP:  DWORD Draw
		/// <para>Draws only an underline at the position of the character following the prefix character.</para>
		/// <para>This value does not draw the string, and it cannot be used with DT_CALCRECT</para>
		/// </summary>
		DT_PREFIXONLY				= 0x00200000,
	}
}
