/*
 * Reads the tables and views of a SQLite database as soon as it is constructed. Load first reads
 * optional per-column type overrides from a _schemaOverride table. It then reads one row per
 * column of every table and view, groups consecutive rows into SchemaObject entries in Objects,
 * and turns each column's type into a matching SchemaProperty. The connection comes from
 * DbConnectionCache, using the provider and query attributes given to the constructor. It is
 * handed back in a finally block, so it is released even when a query or a duplicate override
 * throws.
 */
using System;
using System.Collections.Generic;
using SQLiteConnection = Microsoft.Data.Sqlite.SqliteConnection;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine.DataProvider.Sqlite.Schema
{
    internal class SqliteSchema : DataProvider.Default.Schema
    {
        /// <summary>
        /// Yields one row per column, sorted by object name and then by column position, so all the
        /// columns of an object arrive together; Load relies on this to start a new SchemaObject
        /// only when the name changes. The override table itself is excluded.
        /// </summary>
        private const string GetSchemaSql = "SELECT \r\n  m.name as table_name, \r\n  p.name as column_name,\r\n  p.type as data_type,\r\n  p.[notnull] as nullable,\r\n  p.pk as primary_key\r\nFROM sqlite_master AS m\r\nJOIN pragma_table_info(m.name) AS p\r\nWHERE m.name != '_schemaOverride' AND (m.type = 'table' OR m.type = 'view') \r\nORDER BY m.name, p.cid";
        private const int DefaultDecimalPlaces = 2;
        private const string TableNameField = "TABLE_NAME";
        private const string ColumnNameField = "COLUMN_NAME";
        private const string DataTypeField = "DATA_TYPE";
        private const string SchemaOverrideTableName = "_schemaOverride";
        private const string SchemaOverrideExistsQuery = "PRAGMA \"main\".TABLE_INFO(\"_schemaOverride\");";
        private const string SchemaOverrideDetailQuery = "SELECT TABLE_NAME,COLUMN_NAME,DATA_TYPE FROM _schemaOverride";
        private readonly SqliteDataProvider _dataProvider;
        private readonly IAttributes _queryAttributes;

        public SqliteSchema(SqliteDataProvider sqliteDataProvider, IAttributes queryAttributes)
        {
            _dataProvider = sqliteDataProvider;
            _queryAttributes = queryAttributes;
            // The schema is read during construction, so creating this object queries the
            // database.
            Load();
        }

        internal SQLiteConnection OpenConnection()
        {
            return DbConnectionCache.Current.GetConnection(_dataProvider, _queryAttributes) as SQLiteConnection;
        }

        private void Load()
        {
            // load schema overrides
            var schemaOverrides = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

            // Declared outside the try so the finally block can hand it back; if OpenConnection
            // throws, it is still null there.
            SQLiteConnection connection = null;
            try
            {
               
                connection = OpenConnection();

                using (var command = connection.CreateCommand())
                {
                    //check for existence of a schema override table
                    command.CommandText = SchemaOverrideExistsQuery;
                    var schemaOverride = command.ExecuteScalar();
                    if (schemaOverride != null)
                    {
                        command.CommandText = SchemaOverrideDetailQuery;
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                var table = reader.GetString(reader.GetOrdinal(TableNameField));
                                var column = reader.GetString(reader.GetOrdinal(ColumnNameField));
                                var dataType = reader.GetString(reader.GetOrdinal(DataTypeField));
                                // Keys take the form table.column and are compared without regard
                                // to case, so an override for Orders.Total also matches a column
                                // reported as ORDERS.total; a second override row for the same
                                // pair makes Add throw.
                                schemaOverrides.Add(table + "." + column, dataType);
                            }
                        }
                    }
                }

                using (var command = connection.CreateCommand())
                {
                    command.CommandText = GetSchemaSql;
                    using (var reader = command.ExecuteReader())
                    {
                        var currentObject = (string)null;
                        var schemaObject = (DataProvider.Default.SchemaObject)null;

                        while (reader.Read())
                        {
                            var objectName = reader.GetString(reader.GetOrdinal(TableNameField));
                            // currentObject starts as null, so the first row always opens a new
                            // object; later rows open one only when the name differs, ignoring
                            // case.
                            if (!objectName.Equals(currentObject, StringComparison.OrdinalIgnoreCase))
                            {
                                currentObject = objectName;
                                schemaObject = new DataProvider.Default.SchemaObject { Name = currentObject };
                                Objects.Add(schemaObject);
                            }

                            DataProvider.Default.SchemaProperty property = null;
                            var dataType = reader.GetString(reader.GetOrdinal(DataTypeField));
                            var columnName = reader.GetString(reader.GetOrdinal(ColumnNameField));

                            // An override replaces the declared type before mapping, so a column
                            // declared VARCHAR(20) with an override of TEXT becomes a string
                            // property and keeps TEXT as its DdlType.
                            if (schemaOverrides.ContainsKey(objectName + "." + columnName))
                            {
                                dataType = schemaOverrides[objectName + "." + columnName];
                            }

                            // Only the exact type names INTEGER, REAL, NUMERIC, TEXT and BLOB, in
                            // any case, are mapped. Anything else, such as INT, VARCHAR(20),
                            // DATETIME or an empty declared type, reaches continue and the column
                            // is left out of the object.
                            switch (dataType.ToUpper())
                            {
                                case "INTEGER":
                                    property = new IntegerSchemaProperty();
                                    break;
                                case "REAL":
                                case "NUMERIC":
                                    // Every real or numeric column gets the same fixed scale of
                                    // two decimal places, since none is read from the database.
                                    property = new NumericalSchemaProperty { DecimalPlaces = DefaultDecimalPlaces };
                                    break;
                                case "TEXT":
                                    property = new StringSchemaProperty();
                                    break;
                                case "BLOB":
                                    property = new BinarySchemaProperty();
                                    break;
                                default:
                                    continue;
                            }

                            property.Name = columnName;
                            property.DdlType = dataType;

                            if (schemaObject != null)
                            {
                                schemaObject.Properties.Add(property);
                            }
                        }
                    }
                }
            } finally {

                DbConnectionCache.Current.ReleaseConnection(connection);
            }

        }
    }
}
