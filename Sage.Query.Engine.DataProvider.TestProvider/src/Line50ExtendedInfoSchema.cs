/*
 * Adds descriptive text to an existing schema in place and returns the same instance. SALES_LEDGER
 * and PURCHASE_LEDGER get short and long descriptions and two keywords each, and SALES_LEDGER's
 * ACCOUNT_REF field also gets a long description. Other tables are left unchanged.
 */
using Sage.Query.Engine.Model.DataProvider;
using Sage.Query.Engine.DataProvider.Default;

namespace Sage.Query.Engine.DataProvider.TestProvider
{
	public class Line50ExtendedInfoSchema
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public Line50ExtendedInfoSchema()
		{
		}

		/// <summary>
		/// Sets the field descriptions and comments.
		/// </summary>
		public ISchema Transform(ISchema schema)
		{
			// Only the objects' own values are changed, not the collection, so the enumeration
			// stays valid.
			foreach (ISchemaObject iso in schema.Objects)
			{
				string table = iso.Name;
				switch (table)
				{
					case "SALES_LEDGER":
						// The casts assume the concrete SchemaObject and SchemaProperty types, and
						// any other implementation throws InvalidCastException.
						SchemaObject sl = (SchemaObject)iso;
						sl.Description = "Customers table";
						sl.LongDescription = "This table contains all of your customers, their addresses and related information.";
						sl.Keywords = new string[2] { "Sales", "Accounts" };

						SchemaProperty sp = (SchemaProperty)sl.Properties["ACCOUNT_REF"];
						sp.LongDescription = "This is the unique identifier for the customer table, and links to the transaction tables.";
						break;
					case "PURCHASE_LEDGER":
						SchemaObject pl = (SchemaObject)iso;
						pl.Description = "Suppliers table";
						pl.LongDescription = "This table contains all of your suppliers, their addresses and related information.";
						pl.Keywords = new string[2] { "Purchases", "Accounts" };
						break;
				}
			}

			return schema;
		}
	}
}
