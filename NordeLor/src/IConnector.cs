/*
 * Declares the dual COM interface for a connector. It covers the target item, the side at each end
 * and the path shape.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
	[Guid("3E9F2FD4-F418-4BFF-9469-0310EB1F3EF7")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IConnector
	{
		CItem Target
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(1)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// Both let_Target and the Target property use DispId 1, so late-bound callers reach the
		/// by-value put through the same dispatch number.
		/// </summary>
		[SpecialName]
		[DispId(1)]
		void let_Target([In][MarshalAs(UnmanagedType.Interface)] CItem pVal);

		/// <summary>
		/// FromLocation and ToLocation hold the same sides that are passed to the Workflow
		/// AddConnector methods.
		/// </summary>
		[DispId(2)]
		ConnectorLocation FromLocation { get; set; }

		[DispId(3)]
		ConnectorLocation ToLocation { get; set; }

		[DispId(4)]
		ConnectorPath Path { get; set; }
	}
}
