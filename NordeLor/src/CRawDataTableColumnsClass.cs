/*
 * Declares the COM-creatable wrapper for a column collection. Its one extern method adds an
 * IRawDataTableColumn to the collection through COM.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
	[Guid("44C902D8-8A04-4D8D-BD0E-25DDA1BDB46A")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class CRawDataTableColumnsClass : CRawDataTableColumns, IRawDataTableColumns
	{
		/// <summary>
		/// DispId 2 is the dispatch number used when this method is called late-bound.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)] IRawDataTableColumn Column);
	}
}
