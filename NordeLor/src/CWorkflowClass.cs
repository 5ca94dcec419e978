/*
 * Declares the managed wrapper for a COM workflow control. It builds a diagram by adding command
 * items at X and Y coordinates and by joining items with connectors. Connectors can be created
 * from item names, from names with ConnectorLocation sides, or from CItem references with sides.
 * Each public method has an explicit IWorkflow twin, and every call goes to the COM object.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
	/// <summary>
	/// FControl marks the class as a control in the type library, and FCanCreate lets .NET create
	/// instances.
	/// </summary>
	[Guid("AB04BAB5-741C-4B7A-88AD-10BCB5DFB7FE")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("Name")]
	[ComSourceInterfaces("NordeLor._IWorkflowEvents\0\0")]
	[ComImport]
	public class CWorkflowClass : CWorkflow, IWorkflow2, IWorkflow, _IWorkflowEvents_Event
	{
		/// <summary>
		/// let_Application is reached through DispId 101, the same number used by
		/// CRelatedLinksClass.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(101)]
		public virtual extern void let_Application([In][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

		/// <summary>
		/// Returns the new item as a CItem, which can then be passed to AddConnectorDirect.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(102)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CItem AddCommand([In][MarshalAs(UnmanagedType.BStr)] string Command, [In] int X, [In] int Y);

		/// <summary>
		/// The ends are given by string, and no ConnectorLocation is passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(103)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IConnector AddConnector([In][MarshalAs(UnmanagedType.BStr)] string From, [In][MarshalAs(UnmanagedType.BStr)] string To);

		/// <summary>
		/// Adds a side for each end, taken from ConnectorLocation, for example _sbd_cl_Right for
		/// From and _sbd_cl_Left for To.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(104)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IConnector AddConnectorWithLocation([In][MarshalAs(UnmanagedType.BStr)] string From, [In] ConnectorLocation FromLocation, [In][MarshalAs(UnmanagedType.BStr)] string To, [In] ConnectorLocation ToLocation);

		/// <summary>
		/// Takes item references rather than strings, for example the CItem values returned by
		/// AddCommand.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(105)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IConnector AddConnectorDirect([In][MarshalAs(UnmanagedType.Interface)] CItem From, [In] ConnectorLocation FromLocation, [In][MarshalAs(UnmanagedType.Interface)] CItem To, [In] ConnectorLocation ToLocation);

		extern string IWorkflow.Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
		extern IntPtr IWorkflow.hWnd
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
			get;
		}

		extern CalbeTroPlatformInterfaces.ISBDApplication IWorkflow.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		extern void IWorkflow.let_Application([In][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

		/// <summary>
		/// These explicit IWorkflow members are separate extern declarations that match the public
		/// methods above. Changing one signature without the other makes the two paths marshal
		/// differently.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern CItem IWorkflow.AddCommand([In][MarshalAs(UnmanagedType.BStr)] string Command, [In] int X, [In] int Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IConnector IWorkflow.AddConnector([In][MarshalAs(UnmanagedType.BStr)] string From, [In][MarshalAs(UnmanagedType.BStr)] string To);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IConnector IWorkflow.AddConnectorWithLocation([In][MarshalAs(UnmanagedType.BStr)] string From, [In] ConnectorLocation FromLocation, [In][MarshalAs(UnmanagedType.BStr)] string To, [In] ConnectorLocation ToLocation);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IConnector IWorkflow.AddConnectorDirect([In][MarshalAs(UnmanagedType.Interface)] CItem From, [In] ConnectorLocation FromLocation, [In][MarshalAs(UnmanagedType.Interface)] CItem To, [In] ConnectorLocation ToLocation);
	}
}
