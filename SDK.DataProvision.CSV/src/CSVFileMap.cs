using System;
using System.Linq.Expressions;
using CsvHelper.Configuration;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision.CSV
{
    /// <summary>
    /// Each subclass describes one file layout. Every instance owns its own CsvHelper
    /// configuration, and mappings are added once, on the first Register.
    /// </summary>
    public abstract class CSVFileMap<THeaderFooter, TRecordData> : IFileMap<THeaderFooter, TRecordData>
        where THeaderFooter : new()
    {
        private CsvClassMapAdapter<TRecordData> MapAdapter { get; set; }

        internal Configuration Configuration { get; private set; }


        public CSVFileMap()
        {
            Configuration = new Configuration();
            MapAdapter = new CsvClassMapAdapter<TRecordData>();

            // Defaults are no field header row and comma-delimited fields.
            HasFieldHeaders = false;            
            Delimiter = ",";
        }

        protected internal MemberMapCollection GetPropertyMaps()
        {
            return MapAdapter.MemberMaps;
        }

        public bool Registered { get; private set; }

        /// <summary>
        /// No field headers are declared by default.
        /// </summary>
        public bool HasFieldHeaders
        {
            get
            {
                return Configuration.HasHeaderRecord;
            }
            set
            {
                Configuration.HasHeaderRecord = value;
            }
        }

        /// <summary>
        /// Defaults to ",". The delimiter used to separate fields.
        /// </summary>
        public string Delimiter {
            get
            {
                return Configuration.Delimiter;
            }
            set
            {
                Configuration.Delimiter = value;
            }
        }

        /// <summary>
        /// False to ignore private accessors when auto mapping, true otherwise.
        /// </summary>
        public bool IgnorePrivateAccessors 
        {
            get
            {
                return Configuration.IncludePrivateMembers;
            }
            set
            {
                Configuration.IncludePrivateMembers = value;
            }
        }

        /// <summary>
        /// Default method for initialising the assembly map from an external source
        /// </summary>
        /// <param name="data">A populated header and footer object</param>
        public virtual void CustomInit(THeaderFooter data)
        {
        }

        /// <summary>
        /// Register the underlying map to configuration
        /// </summary>
        public virtual void Register()
        {
            // Read calls Register on every encoding attempt. The flag makes CreateMap and the
            // class map registration run only once per instance.
            if (!Registered)
            {
                CreateMap();
                Configuration.RegisterClassMap(MapAdapter);

                Registered = true;
            }
        }

        /// <summary>
        /// Any post processing requirements for the data read in
        /// </summary>
        /// <param name="recordData">The data that was read</param>
        public virtual void PostRecordRead(TRecordData recordData)
        {
        }

        /// <summary>
        /// Any post processing requirements before the data is written out.
        /// </summary>
        /// <param name="recordData">The data that will be written</param>
        public virtual void PostRecordWrite(TRecordData recordData)
        {            
        }

        public virtual void PostFileRead(IFileData<THeaderFooter, TRecordData> fileData)
        {            
        }

        /// <summary>
        /// For use inside CreateMap; each call adds a field mapping to this map's adapter.
        /// </summary>
        protected CSVFieldMap Map<TMember>(Expression<Func<TRecordData, TMember>> expression)
        {
            return new CSVFieldMap(MapAdapter.DoMap(expression));
        }

        /// <summary>
        /// Signal exceptions that have occurred. Throw, log or act on in anyway. (This is called if applicable before any exception is rethrown)
        /// </summary>
        /// <param name="ex">The read exception.</param>
        public abstract void HandleReadException(ReadException ex);
        /// <summary>
        /// Encodings for reading: Primary is tried first and Secondary last, with Encoding.Default
        /// in between.
        /// </summary>
        public abstract ImportEncoding ImportEncoding { get; }
        /// <summary>
        /// Null means the file has no custom header row before the data.
        /// </summary>
        public abstract FileCustomRowMap<THeaderFooter> FileHeaderMap { get; }
        /// <summary>
        /// Null means no footer. When set, the last line of the file is always taken as the footer.
        /// </summary>
        public abstract FileCustomRowMap<THeaderFooter> FileFooterMap { get; }

        /// <summary>
        /// Any class built by implementing this will need to override CreateMap and use the Map convenience method to 
        /// map from the object defined by TRecordData to the fields on the file.
        /// </summary>
        protected abstract void CreateMap();
        
        /// <summary>
        /// Exposes ClassMap's Map method. Fields are added through DoMap from the outer CreateMap;
        /// TMember is the field's own type, which CsvHelper's member map is built for.
        /// </summary>
        internal sealed class CsvClassMapAdapter<T> : ClassMap<T>
        {
            public MemberMap DoMap<TMember>(Expression<Func<T, TMember>> expression)
            {
                return base.Map(expression);
            }
        }
    }
}
