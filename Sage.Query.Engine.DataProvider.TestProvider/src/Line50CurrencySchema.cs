/*
 * Turns five numeric SALES_LEDGER fields into currency fields in place and returns the same schema
 * instance. For each field, the table-level overload looks up the numeric property and hands it to
 * the private overload. That overload copies its attributes into a new CurrencySchemaProperty
 * along with a mode, expression and currency code, and the table-level overload swaps the new
 * property into the table. BALANCE and CREDIT_LIMIT use Variable mode with the CURRENCY.CODE
 * expression, the turnover fields use Specific with "USD", and PROMISED_PAYMENT uses None.
 */
using System;
using System.Collections.Generic;
using Sage.Query.Engine.Model.DataProvider;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Expressions;

namespace Sage.Query.Engine.DataProvider.TestProvider
{
	public class Line50CurrencySchema
	{
		public ISchema TransformSchema(ISchema schema)
		{
			// SALES_LEDGER and all five fields named below are assumed to exist in the input
			// schema.
			ISchemaObject co = schema.Objects["SALES_LEDGER"];
			AddCurrencyInformation(co,"BALANCE",CurrencySchemaMode.Variable,"CURRENCY.CODE",null);
			AddCurrencyInformation(co,"CREDIT_LIMIT",CurrencySchemaMode.Variable,"CURRENCY.CODE",null);
			AddCurrencyInformation(co,"TURNOVER_YTD",CurrencySchemaMode.Specific,null,"USD");
			AddCurrencyInformation(co,"TURNOVER_MTD",CurrencySchemaMode.Specific,null,"USD");
			AddCurrencyInformation(co,"PROMISED_PAYMENT",CurrencySchemaMode.None,null,null);
			return schema;
		}

		private void AddCurrencyInformation(ISchemaObject table, string fieldName, CurrencySchemaMode mode, string expression, string specificCurrency)
		{
			// replace the numerical field with a currency field
			INumericalSchemaProperty existingField = (INumericalSchemaProperty)table.Properties[fieldName];
			// The field was cast to INumericalSchemaProperty, so a field that is not numerical
			// throws InvalidCastException before this call.
			ISchemaProperty csp = AddCurrencyInformation(existingField,mode,expression,specificCurrency);

			// now replace in the table
			SchemaProperties sp = (SchemaProperties)table.Properties;
			// The new property keeps the original Name, so the original is removed to leave one
			// entry for that field.
			sp.Remove(existingField);
			sp.Add(csp);
		}

		private ISchemaProperty AddCurrencyInformation(INumericalSchemaProperty original, CurrencySchemaMode mode, string expression, string specificCurrency)
		{
			CurrencySchemaProperty csp = new CurrencySchemaProperty();
			// The type, precision, aggregate, text and owning object are copied so the currency
			// field behaves like the numeric one apart from its currency settings.
			csp.DdlType = original.DdlType;
			csp.DecimalPlaces = original.DecimalPlaces;
			csp.DefaultAggregateFunction = original.DefaultAggregateFunction;
			csp.Description = original.Description;
			csp.Length = original.Length;
			csp.Name = original.Name;
			csp.Object = original.Object;
			csp.RuntimeType = original.RuntimeType;

			// Per the calls above, Variable sets only the expression, Specific only the currency
			// code, and None leaves both null.
			csp.SpecificCurrency = specificCurrency;
			csp.CurrencyMode = mode;
			csp.CurrencyExpression = expression;

			return csp;
		}
	}
}
