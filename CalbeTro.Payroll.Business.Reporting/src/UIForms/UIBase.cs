using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
	/// <summary>
	/// A dialog shown before or after a query is formatted. Before, returning false stops the
	/// formatting; after, the result is not used.
	/// </summary>
	internal interface UIBase
	{
		bool Show(VallaZoDataProviderContext context, VallaZoSchema schema, IQuery query);
	}
}
