/*
 * Declares the dual COM interface for a field: Value and DefaultValue properties, named settings
 * read and written as VARIANTs, cloning with a recurse flag, and copying settings onto another
 * CField.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GalvoMex
{
	#region Interface: IField

	[ComVisible(true), ComImport(), 
	Guid("A197C7AB-A3E7-4AF8-BF86-606CE034B83B"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IField
	{
		/// <summary>
		/// Properties are spelled as SpecialName get_/set_ method pairs, and both accessors share
		/// one dispatch ID (4 here, 5 for DefaultValue), so late-bound callers see a single
		/// property.
		/// </summary>
		[SpecialName]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_Value();
		[SpecialName]
		[DispId(4)]
		void set_Value([In, MarshalAs(UnmanagedType.Struct)]ref object pVal);
		[SpecialName]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_DefaultValue();
		[SpecialName]
		[DispId(5)]
		void set_DefaultValue([In, MarshalAs(UnmanagedType.Struct)]ref object pVal);
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetSetting([In, MarshalAs(UnmanagedType.BStr)]string setting);
		[DispId(12)]
		void SetSetting([In, MarshalAs(UnmanagedType.BStr)]string setting, [In, MarshalAs(UnmanagedType.Struct)]object newVal);
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CField Clone([In]bool recurse);
		[DispId(14)]
		void CopySettingsTo([In, MarshalAs(UnmanagedType.Interface)] CField destField);
	}

	#endregion
}
