using Sage.Query.Engine.DataProvider;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model.DataProvider;
using Sage.Query.Engine.Model;
using Sage.Query.Engine;
using Sage.Expressions;

namespace Sage.Query.Engine.DataProvider.TestProvider
{
	/// <summary>
	/// Splits a flat schema into a main schema plus two secondary schemas and adds sample joins
	/// across them.
	/// </summary>
	public class Line50CompositeSchema
	{
		private enum SchemaIndex
		{
			Main = 0,
			Sub1 = 1,
			Sub2 = 2
		}

		public ISchema Transform(ISchema schema)
		{
			// Objects must be placed before joins are added, since joins refer to tables by schema
			// and name.
			CompositeSchema cs = CreateSchemas(schema);
			AddJoins(cs);
			return cs;
		}

		private void AddJoins(CompositeSchema mainSchema)
		{
			// first join - two tables in the main schema
			SchemaJoin sj = new SchemaJoin();
			sj.Name = "Join1";
			sj.Description = "Links Customers to their Country.";

			// A null schema on either side refers to the main schema.
			Join j = GetJoin(null, "SALES_LEDGER", "COUNTRY_CODE", null, "COUNTRY_CODE", "CODE");
			sj.Joins.Add(j);
			((SchemaJoins)mainSchema.Joins).Add(sj);

			// second join - conditional join (joining SALES_LEDGER to two tables)
			// going to use SALES_LEDGER.ACCOUNT_REF = AUDIT_HEADER.ACCOUNT_REF, so j2 left joins an additional table
			// if the second left join fails for a record, then we will blend with nulls for all fields in the 3rd table, UNTIL
			// the join type is reverted to inner join. we KNOW that we do not have a conditional on the especial condition, because it is our first
			// condition. if it was on the equals condition, then we would need to revert back to an inner join for our condition to work
			sj = new SchemaJoin();
			sj.Name = "Join2";
			sj.Description = "Links Customers to transactions";

			Join j2 = GetJoin(null, "SALES_LEDGER", "ACCOUNT_REF", null, "AUDIT_HEADER", "ACCOUNT_REF");
			// Left join keeps customers with no audit header; the conditional type reverts it to
			// inner when a condition applies.
			j2.JoinType = JoinType.Left;
			j2.ConditionalJoinType = JoinType.Inner; // revert to inner if condition not met
			sj.Joins.Add(j2);

			Join j3 = GetJoin(null, "AUDIT_HEADER", "HEADER_NUMBER", null, "AUDIT_SPLIT", "HEADER_NUMBER");
			sj.Joins.Add(j3);

			((SchemaJoins)mainSchema.Joins).Add(sj);


			// third (final) join - two tables in different schemas (in this case, tables in the main schema and sub schema 1)
			sj = new SchemaJoin();
			sj.Name = "Multi schema join";
			sj.Description = "Links tables in two different schemas - note this is not a sensible join to add.";

			// The left table lives in SubSchema1, so the schema name must match schema1.Name
			// exactly.
			Join j4 = GetJoin("SubSchema1", "STOCK", "STOCK_CODE", null, "SALES_LEDGER", "ACCOUNT_REF");
			sj.Joins.Add(j4);
			((SchemaJoins)mainSchema.Joins).Add(sj);
		}

		/// <summary>
		/// Every join built here defaults to left for both the join and the conditional type;
		/// callers override as needed.
		/// </summary>
		private Join GetJoin(string fromSchema, string fromTable, string fromField, string toSchema, string toTable, string toField)
		{
			Join j = new Join();
			Table left = new Table();
			left.Schema = fromSchema;
			left.Name = fromTable;

			Table right = new Table();
			right.Schema = toSchema;
			right.Name = toTable;

			j.LeftObject = left;
			j.RightObject = right;

			JoinKey key = new JoinKey();
			// Keys are parsed as "table.field" without the schema, e.g.
			// "SALES_LEDGER.ACCOUNT_REF".
			key.LeftKey = ExpressionLibrary.Parse(fromTable + "." + fromField);
			key.RightKey = ExpressionLibrary.Parse(toTable + "." + toField);
			j.JoinKeys.Add(key);

			j.JoinType = JoinType.Left;
			j.ConditionalJoinType = JoinType.Left;
			return j;
		}

		private CompositeSchema CreateSchemas(ISchema schema)
		{
			CompositeSchema main = new CompositeSchema();
			SchemaObjects mainSchemaObjects = new SchemaObjects();
			main.Objects = mainSchemaObjects;
			main.Description = "The main schema";
			main.LongDescription = "This schema contains most of the tables in the database.";
			main.Name = "Sage 50 Accounts";

			Schemas extraSchemas = new Schemas();
            Schema schema1 = new Schema();
			SchemaObjects sschema1Objects = new SchemaObjects();

            schema1.Name = "SubSchema1";
            schema1.Description = "First secondary schema";
            schema1.LongDescription = "This is an example secondary schema containing a couple of tables.";
            schema1.Objects = sschema1Objects;

			extraSchemas.Add(schema1);

            Schema schema2 = new Schema();
			SchemaObjects sschema2Objects = new SchemaObjects();

			schema2.Name = "Sub Schema 2";
			schema2.Objects = sschema2Objects;

			extraSchemas.Add(schema2);

			main.SecondarySchemas = extraSchemas;

			for (int x = 0; x < schema.Objects.Count; x++)
			{
				ISchemaObject co = schema.Objects[x];
				// The index is taken from the original name, before the rename below, so
				// STOCK_TRAN still lands in Sub2.
				SchemaIndex si = GetSchemaIndex(co);

				if (co.Name == "STOCK_TRAN")
				{
					// The renamed copy shares the original property collection rather than copying
					// it.
					SchemaObject newSo = new SchemaObject();
					newSo.Name = "STOCK";
					newSo.Description = "Renamed table";
					newSo.Properties = co.Properties;
					co = newSo;
				}

				// Every value of SchemaIndex must have a case here, otherwise that object is
				// silently dropped.
				switch (si)
				{
					case SchemaIndex.Main:
						mainSchemaObjects.Add(co);
						break;
					case SchemaIndex.Sub1:
						sschema1Objects.Add(co);
						break;
					case SchemaIndex.Sub2:
						sschema2Objects.Add(co);
						break;
				}
			}

			return main;
		}

		/// <summary>
		/// Any table not listed stays in the main schema.
		/// </summary>
		private SchemaIndex GetSchemaIndex(ISchemaObject schemaObject)
		{
			switch (schemaObject.Name)
			{
				case "STOCK":
				case "STOCK_CAT":
					return SchemaIndex.Sub1;
				case "STOCK_TRAN":
				case "PURCHASE_LEDGER":
					return SchemaIndex.Sub2;
				default:
					return SchemaIndex.Main;
			}
		}
	}
}
