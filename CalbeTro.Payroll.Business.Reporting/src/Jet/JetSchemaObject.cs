using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;
using System.Data.Common;

namespace CalbeTro.Payroll.Business.Reporting.Jet
{
    /// <summary>
    /// Base class for a Jet table: its columns are read from the result schema of an empty query,
    /// and each provider type name is mapped to a schema property type.
    /// </summary>
    internal abstract class JetSchemaObject
        : VallaZoSchemaObject
    {

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="JetSchemaObject"/> class.
        /// </summary>
        /// <param name="schema">The parent schema the object belongs to</param>
        public JetSchemaObject(VallaZoSchema schema)
        {
            _oSchema = schema;
            _bSchemaLoaded = false;
            // The loader and type maps are static and filled once per process. The first subclass
            // to be built fills the type-name map, and later subclasses do not fill it again.
            InitialiseJetSchemaObject();
        }

        #endregion

        #region Column Loaders
        #region JetSchemaObject.StringColumnLoader -- This is for all types that are simply a string field
        /// <summary>
        /// Class to load the extended properties <see cref="StringSchemaProperty"/> for text fields
        /// </summary>
        protected class StringColumnLoader
            : ColumnLoader
        {
            #region Implementation
            /// <summary>
            /// Loads the <paramref name="property"/> column.
            /// </summary>
            /// <param name="property">The schema column that needs loading.</param>
            /// <param name="row">The raw data row that you can read to load <paramref name="property"/> with</param>
            public override void Load(ISchemaProperty property, IDataReader row)
            {
                StringSchemaProperty stringProperty = (StringSchemaProperty)property;
                // The length is the declared field size, read from the reader's schema table.
                stringProperty.Length = Convert.ToInt32(row.GetSchemaTable().Rows[row.GetOrdinal(property.Name)]["ColumnSize"]);
            }
            #endregion
        }
        #endregion

        #region JetSchemaObject.NumericalColumnLoader -- This is for all numerical types
        /// <summary>
        /// Contains logic for the loading the extended properties <see cref="NumericalSchemaProperty"/> for numeric fields
        /// </summary>
        protected class NumericalColumnLoader
            : ColumnLoader
        {
            #region Implementation
            /// <summary>
            /// Loads the <paramref name="property"/> column.
            /// </summary>
            /// <param name="property">The schema column that needs loading.</param>
            /// <param name="row">The raw data row that you can read to load <paramref name="property"/> with</param>
            public override void Load(ISchemaProperty property, IDataReader row)
            {
                NumericalSchemaProperty numericProperty = (NumericalSchemaProperty)property;
                ((StringSchemaProperty)numericProperty).Length = 11;
                numericProperty.DecimalPlaces = 2;
            }
            #endregion
        }
        #endregion

        #region JetSchemaObject.IntegerColumnLoader -- This is for integer types
        /// <summary>
        /// Contains logic for the loading the extended properties <see cref="IntegerSchemaProperty"/> for integer fields
        /// </summary>
        protected class IntegerColumnLoader
            : ColumnLoader
        {
        }
        #endregion
        #endregion

        protected static Dictionary<string, Type> _oDbTypeToSchemaPropertyType;
        /// <summary>
        /// Shared across all Jet schema objects and never reset, so changing the maps after the
        /// first construction has no effect.
        /// </summary>
        protected static bool _bInitialisationComplete;
        protected abstract void InitialiseDbTypeDictionary();

        private void InitialiseJetSchemaObject()
        {
            if (!_bInitialisationComplete)
            {
                // Initialise the schema property type to loaders
                _oSchemaPropertyTypeToLoader = new Dictionary<Type, ColumnLoader>();
                _oSchemaPropertyTypeToLoader[typeof(StringSchemaProperty)] = new StringColumnLoader();
                _oSchemaPropertyTypeToLoader[typeof(MemoSchemaProperty)] = new StringColumnLoader();
                _oSchemaPropertyTypeToLoader[typeof(IntegerSchemaProperty)] = new IntegerColumnLoader();
                _oSchemaPropertyTypeToLoader[typeof(NumericalSchemaProperty)] = new NumericalColumnLoader();
                _oSchemaPropertyTypeToLoader[typeof(BinarySchemaProperty)] = new StringColumnLoader();

                InitialiseDbTypeDictionary();

                _bInitialisationComplete = true;
            }
        }

        /// <summary>
        /// Any failure is passed on to the caller. The connection is always released.
        /// </summary>
        protected override void Load()
        {
            DbConnection oConnection = null;
            try
            {
                oConnection = _oSchema.OpenConnection();
                using (DbCommand oCommand = CreateCommand(oConnection))
                {
                    using (DbDataReader oDataReader = oCommand.ExecuteReader())
                    {
                        int iCount = oDataReader.FieldCount;
                        for (int i = 0; i < iCount; ++i)
                        {
                            LoadColumn(oDataReader, i);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (oConnection != null)
                {
                    if (System.Data.ConnectionState.Closed != oConnection.State)
                    {
                        oConnection.Close();
                    }

                    oConnection.Dispose();
                }
            }
        }

        // Create a command for the current table so we can get the fields it has
        private DbCommand CreateCommand(DbConnection oConnection)
        {
            DbCommand oCommand = oConnection.CreateCommand();
            StringBuilder fin = new StringBuilder();
            // "WHERE 0=1" returns no rows but still gives the column names and types. The name
            // goes inside brackets, so it must not contain a closing bracket.
            fin.AppendFormat("SELECT * FROM [{0}] WHERE 0=1", this.Name);
            oCommand.CommandText = fin.ToString();

            return oCommand;
        }


        // Create a schema property column from the given ordinal and the types that are available in the DataReader
        private ISchemaProperty LoadColumn(DbDataReader row, int iIndex)
        {
            ISchemaProperty oSchemaColumn = null;

            string sType = row.GetDataTypeName(iIndex);
            // Create the correct type of schema property column
            oSchemaColumn = (ISchemaProperty)Activator.CreateInstance(_oDbTypeToSchemaPropertyType[sType.ToUpper()]);

            // Add the basic attributes to the schema property object
            ((SchemaProperty)oSchemaColumn).Name = row.GetName(iIndex);
            ((SchemaProperty)oSchemaColumn).Description = row.GetName(iIndex);

            // Split the properties given to the schema property into its components and add them to the schema property object
            if (_oSchemaPropertyTypeToLoader.ContainsKey(oSchemaColumn.GetType()))
            {
                _oSchemaPropertyTypeToLoader[oSchemaColumn.GetType()].Load(oSchemaColumn, row);
            }

            ((SchemaProperties)Properties).Add(oSchemaColumn);

            return oSchemaColumn;
        }
    }
}
