using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
    ///! This module regroups the implementation of Connector classes to the Genesis industrial visualisation framework.
    /*! For an overview including UML class diagram, \ref SBD_Implementation_Connector */

    /// <summary>
    /// Class CConnectorClass, the creatable COM class of a connector
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("A25ACFE7-0AAA-41E4-A805-21A7C51EF787")]
    public class CConnectorClass : IConnector2, CConnector, IConnector
    {
        /// <summary>
        /// Sets the Target 
        /// </summary>
        /// <param name="pVal">The new Target</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void let_Target([In, MarshalAs(UnmanagedType.Interface)] CItem pVal);

        /// <summary>
        /// Gets or sets the Target 
        /// </summary>
        /// <value>The Target</value>
        extern CItem IConnector.Target
        {
            // There is no managed body. The runtime forwards this accessor to the COM object and
            // marshals the result as an interface pointer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The item crosses as an interface pointer marked In only, so nothing the callee does
            // to the argument is copied back.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Sets the Target 
        /// </summary>
        /// <param name="pVal">The new Target</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IConnector.let_Target([In, MarshalAs(UnmanagedType.Interface)] CItem pVal);

        /// <summary>
        /// Gets or sets the location where the link start from on the From item
        /// </summary>
        /// <value>The location where the link start from on the From item</value>
        extern ConnectorLocation IConnector.FromLocation
        {
            // ConnectorLocation is passed with default marshalling because no MarshalAs attribute
            // is given. Both accessors go straight to the COM object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Gets or sets the location where the link ends on the To Item
        /// </summary>
        /// <value>The location where the link ends on the To Item</value>
        extern ConnectorLocation IConnector.ToLocation
        {
            // This works the same way as FromLocation, but for the end of the link on the To item.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Gets or sets the path between items
        /// </summary>
        /// <value>The path between items</value>
        extern ConnectorPath IConnector.Path
        {
            // The path value is read and written only through the COM object. No managed copy of
            // it is kept.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Class CConnectorsClass, the creatable COM class of a list of connectors
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("DEFA62E3-F5EE-4FA2-B160-1CC0EFE17E0B")]
    public class CConnectorsClass : IConnectors, CConnectors
    {
        /// <summary>
        /// Gets or sets the connector specified by its index
        /// </summary>
        /// <value>The connector specified by its index</value>
        [DispId(1)]
        public virtual extern IConnector this[[In] int Index]
        {
            // Index is handed over unchanged. Its valid range and base are decided by the COM
            // object and are not checked here.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // This setter and let_Item both carry DispId(1), so late-bound callers reach one
            // member either way. Change both ids together.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Sets the connector specified by its index
        /// </summary>
        /// <param name="Index">Index of the connector</param>
        /// <param name="pVal">The connector</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void let_Item([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] IConnector pVal);

        /// <summary>
        /// Add a new connector to the list
        /// </summary>
        /// <param name="Connector">The connector to add</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] IConnector Connector);
    }
}
