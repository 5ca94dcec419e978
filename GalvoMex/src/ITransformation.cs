/*
 * Declares two dual COM interfaces for a transformation step that loads an MSXML schema, exposes
 * its sink fields as a read-write property, turns source records into new records while adding to
 * an errors collection, and returns a CField for a given sink field.
 */
using System;
using System.Runtime.InteropServices;
using MSXML2;

namespace GalvoMex
{
	#region Interface: ITransformation

	[ComVisible(true), ComImport(), 
	Guid("5D4FDF50-51E2-4E5E-8E42-CF8E3B36B8C1"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ITransformation
	{
		[DispId(1)]
		void Load([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMDocument2 Schema);
		/// <summary>
		/// Unlike IField's explicit get_/set_ methods, this property keeps normal C# accessors,
		/// with marshalling attributes on the getter's return value and the setter's parameter.
		/// </summary>
		[DispId(2)]
		CFields SinkFields
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CRecords Transform([In, MarshalAs(UnmanagedType.Interface)] CRecords Source,
			[In, MarshalAs(UnmanagedType.Interface)] CErrors Errors);
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CField TransformErrorField([In, MarshalAs(UnmanagedType.Interface)] CField sinkField);
	}

	#endregion

	#region Interface: ITransformation2

	/// <summary>
	/// A ComImport interface does not take its base's vtable slots, so every ITransformation member
	/// is redeclared here with new, in the same order and with the same dispatch IDs; dropping or
	/// reordering them would shift the slots callers rely on.
	/// </summary>
	[ComVisible(true), ComImport(), 
	Guid("0C8B63EE-3E4A-44D8-AC75-41B7905DBB06"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ITransformation2 : ITransformation
	{
		[DispId(1)]
		new void Load([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMDocument2 Schema);
		[DispId(2)]
		new CFields SinkFields
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new CRecords Transform([In, MarshalAs(UnmanagedType.Interface)] CRecords Source,
			[In, MarshalAs(UnmanagedType.Interface)] CErrors Errors);
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new CField TransformErrorField([In, MarshalAs(UnmanagedType.Interface)] CField sinkField);
	}

	#endregion
}
