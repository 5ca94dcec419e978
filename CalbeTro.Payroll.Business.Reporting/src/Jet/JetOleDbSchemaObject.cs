/*
 * Supplies the OLE DB mapping from provider data type names to the schema property classes created
 * when Jet table columns are loaded. The constructor only forwards to JetSchemaObject. That
 * constructor runs a one-time initialisation that fills the loader map and then calls
 * InitialiseDbTypeDictionary here.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;

namespace CalbeTro.Payroll.Business.Reporting.Jet
{
    internal class JetOleDbSchemaObject
        : JetSchemaObject
    {
        #region Constructor
        public JetOleDbSchemaObject(VallaZoSchema schema)
            : base(schema)
        {
        }
        #endregion

        protected override void InitialiseDbTypeDictionary()
        {
            // The map and the completion flag are static fields of JetSchemaObject. The map is
            // therefore built once per process, by whichever Jet schema object is constructed
            // first, and later instances reuse it.
            if (!_bInitialisationComplete)
            {
                // A provider type name missing from this map makes LoadColumn throw, and Load
                // passes that on to the caller.
                _oDbTypeToSchemaPropertyType = new System.Collections.Generic.Dictionary<string, System.Type>();
                // LoadColumn upper-cases the provider's type name before the lookup, so every key
                // must be upper case. All three integer widths map to IntegerSchemaProperty.
                _oDbTypeToSchemaPropertyType["DBTYPE_I2"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_I4"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_I8"] = typeof(IntegerSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_BOOL"] = typeof(BoolSchemaProperty);
                // Numeric and both floating types become NumericalSchemaProperty. Its loader sets
                // a length of 11 and 2 decimal places instead of reading the column.
                _oDbTypeToSchemaPropertyType["DBTYPE_NUMERIC"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_R4"] = typeof(NumericalSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_R8"] = typeof(NumericalSchemaProperty);
                // The date and time kinds map to DateTimeSchemaProperty. That type has no entry in
                // the loader map, so these columns get only a name and description.
                _oDbTypeToSchemaPropertyType["DBTYPE_DATE"] = typeof(DateTimeSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_DBTIME"] = typeof(DateTimeSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_DBDATE"] = typeof(DateTimeSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_DBTIMESTAMP"] = typeof(DateTimeSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_CHAR"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_VARCHAR"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_LONGVARCHAR"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_WCHAR"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_WVARCHAR"] = typeof(StringSchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_WLONGVARCHAR"] = typeof(StringSchemaProperty);
                // Binary types become BinarySchemaProperty. The loader map sends these to
                // StringColumnLoader, so their length also comes from the reader's ColumnSize.
                _oDbTypeToSchemaPropertyType["DBTYPE_BINARY"] = typeof(BinarySchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_VARBINARY"] = typeof(BinarySchemaProperty);
                _oDbTypeToSchemaPropertyType["DBTYPE_LONGVARBINARY"] = typeof(BinarySchemaProperty);
            }
        }
    }
}
