/*
 * Declares the .NET side of a COM import pipeline: a CSV data source, error and field collections,
 * records, an import engine, a transformation and data sinks. The classes are ComImport types, so
 * `new` creates the registered COM object for each Guid. Their extern InternalCall members have no
 * managed body; the runtime forwards each call to the COM object, and the DispIds identify members
 * for late-bound calls. The import engine is given a data source, a data sink and a source schema
 * through its let_ setters; Import then returns a CErrors collection. The two sink helpers pass
 * progress callbacks from COM event interfaces on to managed delegates.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GalvoMex
{
    /// <summary>
    /// Receives _IImportEngineEvents calls on the managed side and passes each progress value to
    /// whatever delegate is stored.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IImportEngineEvents_SinkHelper : _IImportEngineEvents
    {
        /// <summary>
        /// While this is null, ProgressEvent returns without doing anything, so events that arrive
        /// before a handler is attached are dropped.
        /// </summary>
        public _IImportEngineEvents_ProgressEventEventHandler m_ProgressEventDelegate;

        /// <summary>
        /// Public and only set to zero in this type; any other value has to be written by the code
        /// that holds the helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes the progress value to the stored delegate unchanged, e.g. 0.25 arrives as 0.25.
        /// </summary>
        public void ProgressEvent(double a)
        {
            if (m_ProgressEventDelegate != null)
            {
                m_ProgressEventDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a helper; a new helper starts with no
        /// delegate and a cookie of zero.
        /// </summary>
        internal _IImportEngineEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ProgressEventDelegate = null;
        }
    }
    /// <summary>
    /// Same pattern as the import-engine helper, but for IDataSourceEvents.Progress.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IDataSourceEvents_SinkHelper : IDataSourceEvents
    {
        /// <summary>
        /// While null, Progress calls are ignored.
        /// </summary>
        public IDataSourceEvents_ProgressEventHandler m_ProgressDelegate;

        public int m_dwCookie;

        public void Progress(double a)
        {
            // The value is passed on unchanged; there is no range check on it.
            if (m_ProgressDelegate != null)
            {
                m_ProgressDelegate(a);
                return;
            }
        }

        internal IDataSourceEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ProgressDelegate = null;
        }
    }
    /// <summary>
    /// ComSourceInterfaces names IDataSourceEvents as the event interface; the trailing double null
    /// ends the list of interface names.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("749F123F-991B-4BF3-920D-231293E229C8")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("GalvoMex.IDataSourceEvents\0\0")]
    public class CCSVDataSourceClass : IDataSource, CCSVDataSource, IDataSourceEvents_Event, IDataSourceError
    {
        /// <summary>
        /// The value is passed by reference as a VARIANT, so the COM side receives a pointer to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void SetParameter([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] ref object Value);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In][MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Takes an existing CErrors collection as input and returns the records as a CRecords
        /// interface.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRecords Read([In][MarshalAs(UnmanagedType.Interface)] CErrors Errors);

        /// <summary>
        /// Declared without a DispId, so only calls through the interface reach it, not calls by
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IError SpecialiseError([In][MarshalAs(UnmanagedType.Interface)] IError error);

    }
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7CB1371A-DEC9-43C1-ABC8-6A4AFAE236DD")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CErrorsClass : IErrors, CErrors
    {
        /// <summary>
        /// Source is marshaled as IDispatch, so the object passed in must support late binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.IDispatch)] object Source, [In][MarshalAs(UnmanagedType.BStr)] string Description, [In] int ErrorCode, [In] int HelpContext);

        /// <summary>
        /// Adds an IError object that already exists, instead of building one from its parts as Add
        /// does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void AddError([In][MarshalAs(UnmanagedType.Interface)] IError error);
    }
    [ComImport]
    [Guid("E15BAB7C-9B11-49DD-8B6A-37515FD02ADF")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CFieldClass : IField, CField
    {
        /// <summary>
        /// get_Value and set_Value share DispId 4, so over IDispatch they act as the get and put
        /// halves of one Value property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Value();

        /// <summary>
        /// Unlike SetSetting, the new value is passed by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        public virtual extern void set_Value([In][MarshalAs(UnmanagedType.Struct)] ref object pVal);

        /// <summary>
        /// DefaultValue follows the same get/put pairing, under DispId 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DefaultValue();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(5)]
        public virtual extern void set_DefaultValue([In][MarshalAs(UnmanagedType.Struct)] ref object pVal);

        /// <summary>
        /// Settings are looked up by name, and each value comes back as a VARIANT.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSetting([In][MarshalAs(UnmanagedType.BStr)] string setting);

        /// <summary>
        /// Here the value is passed by value, unlike set_Value and set_DefaultValue.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSetting([In][MarshalAs(UnmanagedType.BStr)] string setting, [In][MarshalAs(UnmanagedType.Struct)] object newVal);

        /// <summary>
        /// The recurse flag is passed straight to the COM object, which decides how deep the copy
        /// goes.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CField Clone([In] bool recurse);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopySettingsTo([In][MarshalAs(UnmanagedType.Interface)] CField destField);

    }
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1ADCDF5F-8F6C-4891-A733-D25858F6376E")]
    public class CFieldErrorsClass : IFieldErrors, CFieldErrors
    {
        /// <summary>
        /// Unlike CErrorsClass.Add, the source is typed as a CField, not as any IDispatch object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)] CField Source, [In][MarshalAs(UnmanagedType.BStr)] string Description, [In] int ErrorCode, [In] int HelpContext);

    }
    [Guid("5CA0E96F-1746-4112-B98C-4E0DEEB6817E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class CFieldsClass : IFields, CFields
    {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)] CField Field);

        /// <summary>
        /// Looks up a field by its string ID and returns it as a CField.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CField Find([In][MarshalAs(UnmanagedType.BStr)] string ID);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CleanUp();

    }
    [Guid("08DE06FD-CFAB-4B05-AD40-927AC81330D7")]
    [ComSourceInterfaces("GalvoMex._IImportEngineEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class CImportEngineClass : IImportEngine, CImportEngine, _IImportEngineEvents_Event
    {
        /// <summary>
        /// The let_ prefix marks a property put that assigns an interface pointer. The engine takes
        /// the data source as the concrete CCSVDataSource interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1)]
        public virtual extern void let_DataSource([In][MarshalAs(UnmanagedType.Interface)] CCSVDataSource pVal);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void let_DataSink([In][MarshalAs(UnmanagedType.Interface)] IDataSink pVal);

        /// <summary>
        /// The schema is an MSXML2 DOM document, passed as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(3)]
        public virtual extern void let_SourceSchema([In][MarshalAs(UnmanagedType.Interface)] MSXML2.IXMLDOMDocument2 pVal);
        /// <summary>
        /// Errors come back through the out parameter, so the caller receives the collection
        /// without creating one first.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Import([In][MarshalAs(UnmanagedType.BStr)] string Source, [MarshalAs(UnmanagedType.Interface)] out CErrors pErrors);

    }
    [Guid("7B9F9F1F-5630-48FB-BEE8-BFCF70144EDB")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class CRecordsClass : IRecords, CRecords
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)] CRecord Record);

    }
    /// <summary>
    /// Implements both ITransformation and ITransformation2, so Load, SinkFields, Transform and
    /// TransformErrorField are declared twice: as public members with DispIds and as explicit
    /// ITransformation members.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CA6639FA-1197-4967-9008-F38600A25B29")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class CTransformationClass : ITransformation2, CTransformation, ITransformation
    {
        /// <summary>
        /// These public members serve the ITransformation2 interface, and the DispIds serve late
        /// binding.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In][MarshalAs(UnmanagedType.Interface)] MSXML2.IXMLDOMDocument2 Schema);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern CRecords Transform([In][MarshalAs(UnmanagedType.Interface)] CRecords Source, [In][MarshalAs(UnmanagedType.Interface)] CErrors Errors);
        /// <summary>
        /// Calls made through an ITransformation reference reach this explicit member; it has the
        /// same signature as the public Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ITransformation.Load([In][MarshalAs(UnmanagedType.Interface)] MSXML2.IXMLDOMDocument2 Schema);
        /// <summary>
        /// Readable and writable, with both halves marshaled as interface pointers.
        /// </summary>
        [DispId(2)]
        public virtual extern CFields SinkFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// Explicit ITransformation version of SinkFields; it is not visible through a
        /// CTransformationClass reference.
        /// </summary>
        extern CFields ITransformation.SinkFields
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
        [return: MarshalAs(UnmanagedType.Interface)]
        extern CRecords ITransformation.Transform([In][MarshalAs(UnmanagedType.Interface)] CRecords Source, [In][MarshalAs(UnmanagedType.Interface)] CErrors Errors);
        /// <summary>
        /// Explicit ITransformation version of TransformErrorField.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern CField ITransformation.TransformErrorField([In][MarshalAs(UnmanagedType.Interface)] CField sinkField);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CField TransformErrorField([In][MarshalAs(UnmanagedType.Interface)] CField sinkField);

    }
    /// <summary>
    /// No values are given, so the members number from 0 in order; e.g. _sbd_ft_Decimal is 3. COM
    /// exchanges these integers, so reordering the members changes their meaning.
    /// </summary>
    [Guid("BB9CDB96-2C7E-4AE5-938D-6780CD295E81")]
    public enum FieldType
    {
        _sbd_ft_String,
        _sbd_ft_Boolean,
        _sbd_ft_Integer,
        _sbd_ft_Decimal,
        _sbd_ft_DateTime,
        _sbd_ft_Fields,
    }
    /// <summary>
    /// The FDual flag means the interface can be called both through its vtable and through
    /// IDispatch using the DispIds.
    /// </summary>
    [Guid("0B561FC6-C9D9-487F-98CE-BC1F8F6F5245")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IDataSink
    {
        [DispId(1)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            get;
        }
        [DispId(2)]
        MSXML2.IXMLDOMDocument2 Schema
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(2)]
            get;
        }

        /// <summary>
        /// Writes one record per call and returns an IError.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IError Write([In][MarshalAs(UnmanagedType.Interface)] CRecord Record);
    }
    /// <summary>
    /// COM interop interfaces do not inherit vtable slots from their base. The base members are
    /// therefore declared again with `new`, in the same order, before the new member.
    /// </summary>
    [Guid("BF9701F1-1340-41A5-9AF7-487AEEA279DE")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDataSink2 : IDataSink
    {
        [DispId(1)]
        new string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            get;
        }
        [DispId(2)]
        new MSXML2.IXMLDOMDocument2 Schema
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(2)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IError Write([In][MarshalAs(UnmanagedType.Interface)] CRecord Record);

        /// <summary>
        /// Set-only: a CFields collection can be given to the sink, but there is no getter to read
        /// it back.
        /// </summary>
        [DispId(4)]
        CFields UnusedFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
