/*
 * Runs the given column query on a cached connection and builds a Schema in which each table is an
 * object and each column of a mapped type is a property. The rows must arrive grouped by table,
 * because a new object starts whenever schema and table differ from the row before. Columns whose
 * type CreateProperty does not map are skipped. The connection goes back to the cache in finally,
 * even when the query fails.
 */
using System;
using System.Data;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine.DataProvider.Default
{
	/// <summary>
	/// Reads a schema from the INFORMATION_SCHEMA.COLUMNS view of a database.
	/// </summary>
	internal static class InformationSchema
	{
		private const int DefaultDecimalPlaces = 2;

		public static Schema Load(DataProvider provider, IAttributes attributes, string sql)
		{
			Schema schema = new Schema();
			schema.Name = provider.Name;
			// The cast holds because a new Schema starts with a SchemaObjects collection.
			SchemaObjects objects = (SchemaObjects)schema.Objects;

			IDbConnection connection = DbConnectionCache.Current.GetConnection(provider, attributes);
			try
			{
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = sql;
					using (IDataReader reader = command.ExecuteReader())
					{
						string currentObject = null;
						SchemaObject schemaObject = null;
						while (reader.Read())
						{
							// The schema is part of the key, so tables with the same name in two
							// schemas start separate objects, although each object's Name is only
							// the table name.
							string objectName = Convert.ToString(reader["TABLE_SCHEMA"]) + "." + Convert.ToString(reader["TABLE_NAME"]);
							if (objectName != currentObject)
							{
								currentObject = objectName;
								schemaObject = new SchemaObject { Name = Convert.ToString(reader["TABLE_NAME"]) };
								objects.Add(schemaObject);
							}

							string dataType = Convert.ToString(reader["DATA_TYPE"]);
							// The type is lower-cased to match the switch, so "VARCHAR" maps as
							// "varchar"; DdlType below keeps the case the database reported.
							SchemaProperty property = CreateProperty(dataType.ToLowerInvariant());
							if (property == null)
								continue;

							property.Name = Convert.ToString(reader["COLUMN_NAME"]);
							property.DdlType = dataType;
							if (!(reader["CHARACTER_MAXIMUM_LENGTH"] is DBNull))
								property.Length = (int)Math.Min(int.MaxValue, Math.Max(0, Convert.ToInt64(reader["CHARACTER_MAXIMUM_LENGTH"])));
							if (property is NumericalSchemaProperty)
								((NumericalSchemaProperty)property).DecimalPlaces = (reader["NUMERIC_SCALE"] is DBNull) ? DefaultDecimalPlaces : Convert.ToInt32(reader["NUMERIC_SCALE"]);
							((SchemaProperties)schemaObject.Properties).Add(property);
						}
					}
				}
			}
			finally
			{
				DbConnectionCache.Current.ReleaseConnection(connection);
			}
			return schema;
		}

		/// <summary>
		/// The property for a column type; null for types the engine does not read.
		/// </summary>
		private static SchemaProperty CreateProperty(string dataType)
		{
			// Any type not listed, such as "xml", returns null, and Load then skips that column.
			switch (dataType)
			{
				case "char":
				case "nchar":
				case "varchar":
				case "nvarchar":
				case "enum":
				case "set":
					return new StringSchemaProperty();
				case "text":
				case "ntext":
				case "tinytext":
				case "mediumtext":
				case "longtext":
					return new MemoSchemaProperty();
				case "bit":
				case "tinyint":
				case "smallint":
				case "mediumint":
				case "int":
				case "bigint":
					return new IntegerSchemaProperty();
				case "decimal":
				case "numeric":
				case "money":
				case "smallmoney":
				case "float":
				case "real":
				case "double":
					return new NumericalSchemaProperty();
				case "date":
					return new DateSchemaProperty();
				case "datetime":
				case "datetime2":
				case "smalldatetime":
				case "datetimeoffset":
				case "timestamp":
					return new DateTimeSchemaProperty();
				case "binary":
				case "varbinary":
				case "image":
				case "blob":
				case "tinyblob":
				case "mediumblob":
				case "longblob":
					return new BinarySchemaProperty();
				default:
					return null;
			}
		}
	}
}
