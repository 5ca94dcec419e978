/*
 * Supplies the map from Jet column type names, written in uppercase, to the schema property
 * classes that describe each column when Jet tables are read over ODBC. Construction is left to
 * the base JetSchemaObject; this class only provides the type table through its
 * InitialiseDbTypeDictionary override.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;


using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model.DataProvider;

namespace CalbeTro.Payroll.Business.Reporting.Jet
{
    /// <summary>
    /// Table/View configuration object.
    /// </summary>
    internal class JetOdbcSchemaObject : JetSchemaObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JetOdbcSchemaObject"/> class.
        /// </summary>
        /// <param name="schema">The schema.</param>
        public JetOdbcSchemaObject(VallaZoSchema schema) : base (schema)
        {
        }

        /// <summary>
        /// Builds a fresh dictionary each time it gets past the guard, replacing any earlier map,
        /// so every supported name must be listed here.
        /// </summary>
        protected override void InitialiseDbTypeDictionary()
        {
            // Skipped once _bInitialisationComplete is set.
            if (!_bInitialisationComplete)
            {
                // These are other Jet types that we are ignoring, but need to be aware of
                // byte array, Currency, GUID

                //
                // Type mappings
                //
                _oDbTypeToSchemaPropertyType = new Dictionary<string, Type>();

                // Integers
                _oDbTypeToSchemaPropertyType["INT"] = typeof(IntegerSchemaProperty);
                // Keys use the default case-sensitive comparer, so a type name must arrive in this
                // uppercase form to match, unlike the MySQL map, whose keys are lowercase and
                // whose lookup lowers the name first.
                _oDbTypeToSchemaPropertyType["INTEGER"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["BIGINT"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["MEDIUMINT"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["SMALLINT"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["TINYINT"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["BYTE"] = typeof(IntegerSchemaProperty);
                // COUNTER, Jet's autonumber type, is treated as a plain integer.
                _oDbTypeToSchemaPropertyType["COUNTER"] = typeof(IntegerSchemaProperty);

                // Boolean types
                _oDbTypeToSchemaPropertyType["BIT"] = typeof(BoolSchemaProperty);
                _oDbTypeToSchemaPropertyType["BOOL"] = typeof(BoolSchemaProperty);
                _oDbTypeToSchemaPropertyType["BOOLEAN"] = typeof(BoolSchemaProperty);

                // Numerical types
                _oDbTypeToSchemaPropertyType["DECIMAL"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["DEC"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["NUMERIC"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["FLOAT"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["REAL"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["DOUBLE"] = typeof(NumericalSchemaProperty);
                // This two-word name matches only with exactly one space between the words.
                _oDbTypeToSchemaPropertyType["DOUBLE PRECISION"] = typeof(NumericalSchemaProperty);

                // Date/Time types
                _oDbTypeToSchemaPropertyType["DATE"] = typeof(DateSchemaProperty);
                // DATE maps to a date-only property, while DATETIME and TIMESTAMP also carry a
                // time.
                _oDbTypeToSchemaPropertyType["DATETIME"] = typeof(DateTimeSchemaProperty);
                _oDbTypeToSchemaPropertyType["TIMESTAMP"] = typeof(DateTimeSchemaProperty);
                // YEAR is held as a number, not a date, so a value such as 2020 becomes an
                // IntegerSchemaProperty.
                _oDbTypeToSchemaPropertyType["YEAR"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["TIME"] = typeof(TimeSchemaProperty);

                // Char types
                _oDbTypeToSchemaPropertyType["CHAR"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["VARCHAR"] = typeof(StringSchemaProperty);
                // LONGCHAR and the other long text names map to StringSchemaProperty just like the
                // short ones; no name in this map yields MemoSchemaProperty.
                _oDbTypeToSchemaPropertyType["LONGCHAR"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["TEXT"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["TINYTEXT"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["MEDIUMTEXT"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["LONGTEXT"] = typeof(StringSchemaProperty);
                // ENUM and SET values are read as text.
                _oDbTypeToSchemaPropertyType["ENUM"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["SET"] = typeof(StringSchemaProperty);

                // Binary types
                _oDbTypeToSchemaPropertyType["BINARY"] = typeof(BinarySchemaProperty);
                // Every binary and blob size maps to the same BinarySchemaProperty, so the size
                // difference between these names is not kept in the type.
                _oDbTypeToSchemaPropertyType["VARBINARY"] = typeof(BinarySchemaProperty);
                _oDbTypeToSchemaPropertyType["TINYBLOB"] = typeof(BinarySchemaProperty);
                _oDbTypeToSchemaPropertyType["MEDIUMBLOB"] = typeof(BinarySchemaProperty);
                _oDbTypeToSchemaPropertyType["BLOB"] = typeof(BinarySchemaProperty);
                _oDbTypeToSchemaPropertyType["LONGBLOB"] = typeof(BinarySchemaProperty);
            }
        }
    }

}
