using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;


using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model.DataProvider;
using System.Data.Common;

namespace CalbeTro.Payroll.Business.Reporting.MySql
{
    /// <summary>
    /// Table/View configuration object.
    /// </summary>
    internal class MySqlSchemaObject : VallaZoSchemaObject
    {
        /// <summary>
        /// These are column names in MySQL INFORMATION_SCHEMA.COLUMNS, which the metadata query
        /// reads from.
        /// </summary>
        protected const string Schema_Name = "COLUMN_NAME";
        protected const string Schema_Type = "DATA_TYPE";
        protected const string Schema_Length = "CHARACTER_MAXIMUM_LENGTH";
        protected const string Schema_Precision = "NUMERIC_PRECISION";
        protected const string Schema_Scale = "NUMERIC_SCALE";
        protected const string Schema_Comment = "COLUMN_COMMENT";

        /// <summary>
        /// Initializes a new instance of the <see cref="MySqlSchemaObject"/> class.
        /// </summary>
        /// <param name="schema">The schema.</param>
        public MySqlSchemaObject(VallaZoSchema schema)
        {
            _oSchema = schema;
            _bSchemaLoaded = false;

            InitialiseVallaZoSchemaObject();

        }

        /// <summary>
        /// The maps are static and are built once per process. Later instances skip this block
        /// because _bInitialisationComplete is already set.
        /// </summary>
        private static void InitialiseVallaZoSchemaObject()
        {
            if (!_bInitialisationComplete)
            {
                //
                // Type mappings
                //
                _oDbTypeToSchemaPropertyType = new Dictionary<string, Type>();

                // Integers
                _oDbTypeToSchemaPropertyType["int"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["integer"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["bigint"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["mediumint"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["smallint"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["tinyint"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["byte"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["counter"] = typeof(IntegerSchemaProperty);

                // Boolean types
                _oDbTypeToSchemaPropertyType["bit"] = typeof(BoolSchemaProperty);
                _oDbTypeToSchemaPropertyType["bool"] = typeof(BoolSchemaProperty);
                _oDbTypeToSchemaPropertyType["boolean"] = typeof(BoolSchemaProperty);

                // Numerical types
                _oDbTypeToSchemaPropertyType["decimal"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["dec"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["numeric"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["float"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["real"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["double"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["double precision"] = typeof(NumericalSchemaProperty);

                // Date/Time types
                _oDbTypeToSchemaPropertyType["date"] = typeof(DateSchemaProperty);
                _oDbTypeToSchemaPropertyType["datetime"] = typeof(DateTimeSchemaProperty);
                _oDbTypeToSchemaPropertyType["timestamp"] = typeof(DateTimeSchemaProperty);
                // YEAR is stored as a number, so it is mapped to an integer property and not a
                // date.
                _oDbTypeToSchemaPropertyType["year"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["time"] = typeof(TimeSchemaProperty);

                // Char types
                _oDbTypeToSchemaPropertyType["char"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["varchar"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["longchar"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["text"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["tinytext"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["mediumtext"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["longtext"] = typeof(StringSchemaProperty);
                // ENUM and SET values are read back as text.
                _oDbTypeToSchemaPropertyType["enum"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["set"] = typeof(StringSchemaProperty);

                // Binary types
                _oDbTypeToSchemaPropertyType["binary"] = typeof(BinarySchemaProperty);
                _oDbTypeToSchemaPropertyType["varbinary"] = typeof(BinarySchemaProperty);
                _oDbTypeToSchemaPropertyType["tinyblob"] = typeof(BinarySchemaProperty);
                _oDbTypeToSchemaPropertyType["mediumblob"] = typeof(BinarySchemaProperty);
                _oDbTypeToSchemaPropertyType["blob"] = typeof(BinarySchemaProperty);
                _oDbTypeToSchemaPropertyType["longblob"] = typeof(BinarySchemaProperty);

                //
                // Property type to loader mapping
                //
                _oSchemaPropertyTypeToLoader = new Dictionary<Type, ColumnLoader>();

                // Load the length for character data types
                _oSchemaPropertyTypeToLoader[typeof(StringSchemaProperty)] = new StringColumnLoader();
                _oSchemaPropertyTypeToLoader[typeof(MemoSchemaProperty)] = new StringColumnLoader();

                // Load the length for Integer data types
                _oSchemaPropertyTypeToLoader[typeof(IntegerSchemaProperty)] = new IntegerColumnLoader();

                // Load the scale and precision for a decimal data type
                _oSchemaPropertyTypeToLoader[typeof(NumericalSchemaProperty)] = new NumericalColumnLoader();

                // the binary types
                _oSchemaPropertyTypeToLoader[typeof(BinarySchemaProperty)] = new StringColumnLoader();

                // The flag is set last, so an exception part way through leaves initialisation to
                // be retried.
                _bInitialisationComplete = true;
            }
        }

        private static Dictionary<string, Type> _oDbTypeToSchemaPropertyType;
        private static bool _bInitialisationComplete;

        /// <summary>
        /// Fills the column collection with all the available column information for the current Table/View.
        /// </summary>
        protected override void Load()
        {
            // Any failure while loading is passed on to the caller. The connection is still
            // always closed and disposed.
            DbConnection oDbConnection = null;
            try
            {
                oDbConnection = _oSchema.OpenConnection();

                using (IDbCommand oCommand = CreateCommand(oDbConnection))
                {
                    using (IDataReader oRow = oCommand.ExecuteReader())
                    {
                        // We want to load columns until we have all the available meta-data.
                        while (oRow.Read())
                        {
                            LoadColumn(oRow);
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
                if (oDbConnection != null)
                {
                    if (oDbConnection.State != ConnectionState.Closed)
                    {
                        oDbConnection.Close();
                    }

                    oDbConnection.Dispose();
                }
            }
        }

        #region Implementation

        /// <summary>
        /// Create the default command.
        /// </summary>
        /// <returns></returns>
        private IDbCommand CreateCommand(DbConnection oConnection)
        {
            DbCommand oCommand = oConnection.CreateCommand();

            // Parameters are bound by name, and the schema comes from the connection's current
            // database.
            oCommand.CommandText = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = ?database AND TABLE_NAME = ?table";
            IDbDataParameter oParam = oCommand.CreateParameter();
            oParam.ParameterName = "?database";
            oParam.Value = oConnection.Database;
            oCommand.Parameters.Add(oParam);
            IDbDataParameter oParam1 = oCommand.CreateParameter();
            oParam1.ParameterName = "?table";
            oParam1.Value = Name;
            oCommand.Parameters.Add(oParam1);

            return oCommand;
        }

        /// <summary>
        /// Loads the column.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <returns></returns>
        private ISchemaProperty LoadColumn(IDataReader row)
        {
            ISchemaProperty oSchemaProperty = null;

            // A data type that is missing from the map throws KeyNotFoundException. Load passes
            // it on to the caller.
            string strTypeName = row[Schema_Type].ToString();

            // The type name is lower-cased because the map keys are lower case.
            oSchemaProperty = (ISchemaProperty)Activator.CreateInstance(_oDbTypeToSchemaPropertyType[strTypeName.ToLower()]);

            // Load generic properties
            ((SchemaProperty)oSchemaProperty).Name = row[Schema_Name].ToString();
            ((SchemaProperty)oSchemaProperty).Description = row[Schema_Comment].ToString();

            // Find a loader and use it
            if (_oSchemaPropertyTypeToLoader.ContainsKey(oSchemaProperty.GetType()))
            {
                _oSchemaPropertyTypeToLoader[oSchemaProperty.GetType()].Load(oSchemaProperty, row);
            }

            // Add the property to the collection
            ((SchemaProperties)Properties).Add(oSchemaProperty);

            return oSchemaProperty;
        }


        #endregion

        #region ColumnLoader Implementations

        /// <summary>
        /// Implements the load routines for string data types
        /// </summary>
        protected class StringColumnLoader : ColumnLoader
        {
            /// <summary>
            /// Loads the specified property.
            /// </summary>
            /// <param name="property">The property.</param>
            /// <param name="row">The row.</param>
            public override void Load(ISchemaProperty property, IDataReader row)
            {
                // Load the length
                ((StringSchemaProperty)property).Length = GetIntValue(Convert.ToInt64(row[Schema_Length]));
            }
        }

        /// <summary>
        /// Implements the load routines for numerical values
        /// </summary>
        protected class NumericalColumnLoader : ColumnLoader
        {
            /// <summary>
            /// Loads the specified property.
            /// </summary>
            /// <param name="property">The property.</param>
            /// <param name="row">The row.</param>
            public override void Load(ISchemaProperty property, IDataReader row)
            {
                NumericalSchemaProperty netProperty = (NumericalSchemaProperty)property;

                // Precision
                netProperty.Length = GetIntValue(Convert.ToInt64(row[Schema_Precision]));
                // Scale
                netProperty.DecimalPlaces = GetIntValue(row[Schema_Scale] == DBNull.Value ? 2 : Convert.ToInt64(row[Schema_Scale]));
            }
        }

        /// <summary>
        /// Implements the loader for integer properties
        /// </summary>
        protected class IntegerColumnLoader : ColumnLoader
        {
        }

        #endregion
    }

}
