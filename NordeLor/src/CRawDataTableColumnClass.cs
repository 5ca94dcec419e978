/*
 * Declares the managed wrapper for a COM table-column object that can be created from .NET. It has
 * no managed logic: each property is extern, and each get or set is forwarded to the underlying
 * COM object, with strings marshaled as BSTRs. The same column settings can be reached through
 * IRawDataTableColumn2 and through IRawDataTableColumn, and the two sets of accessors are declared
 * separately.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
	/// <summary>
	/// ComImport together with the Guid tells the runtime to create and call the registered COM
	/// class. The extern accessors below therefore have no managed body, and changing their
	/// signatures or marshaling attributes changes the calls made into that object.
	/// </summary>
	[Guid("75A053A8-F472-4C08-B052-E87858A6EC4E")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class CRawDataTableColumnClass : CRawDataTableColumn, IRawDataTableColumn3, IRawDataTableColumn2, IRawDataTableColumn
	{
		/// <summary>
		/// Explicit implementation, so this property can be reached only through an
		/// IRawDataTableColumn2 reference. The BStr attributes convert between .NET strings and COM
		/// BSTRs in both directions.
		/// </summary>
		extern string IRawDataTableColumn2.Title
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		extern string IRawDataTableColumn2.Field
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// The enum is passed across COM as its underlying integer value, so no MarshalAs attribute
		/// is needed.
		/// </summary>
		extern TableAlignment IRawDataTableColumn2.Alignment
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern TableFormatFlags IRawDataTableColumn2.FormatFlags
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern string IRawDataTableColumn2.NegativeCssClass
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		extern string IRawDataTableColumn2.CssClass
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		extern string IRawDataTableColumn2.FormatString
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Among the members declared here, DrillDownImage exists only on IRawDataTableColumn2 and
		/// has no IRawDataTableColumn counterpart below.
		/// </summary>
		extern string IRawDataTableColumn2.DrillDownImage
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// These IRawDataTableColumn accessors repeat the IRawDataTableColumn2 ones above, so
		/// callers holding either interface can read and write the same settings.
		/// </summary>
		extern string IRawDataTableColumn.Title
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		extern string IRawDataTableColumn.Field
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		extern TableAlignment IRawDataTableColumn.Alignment
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern TableFormatFlags IRawDataTableColumn.FormatFlags
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern string IRawDataTableColumn.NegativeCssClass
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		extern string IRawDataTableColumn.CssClass
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		extern string IRawDataTableColumn.FormatString
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
}
