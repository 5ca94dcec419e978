/*
 * Extends IConnector and declares let_Target again under the same DispId.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
	[Guid("AF2CD448-265B-4EA9-8C45-500CD92B055C")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IConnector2 : IConnector
	{
		/// <summary>
		/// The new keyword hides the let_Target inherited from IConnector, so calls made through
		/// IConnector2 bind to this declaration.
		/// </summary>
		[SpecialName]
		[DispId(1)]
		new void let_Target([In][MarshalAs(UnmanagedType.Interface)] CItem pVal);
	}
}
