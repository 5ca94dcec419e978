/*
 * Abstract base for report schemas. Subclasses load from a VallaZoDataProvider with query
 * attributes, keep both in the protected fields, and open their own database connection.
 */
using System.Data.Common;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting
{
	internal abstract class VallaZoSchema : global::Sage.Query.Engine.DataProvider.Default.Schema
	{
		/// <summary>
		/// Provider returns whatever a subclass stores here, which is null until it is assigned.
		/// </summary>
		protected VallaZoDataProvider _provider;
		protected IAttributes _attributes;

		public abstract void Load(VallaZoDataProvider provider, IAttributes attributes);
		public abstract void ResetAttributes(global::Sage.Query.Engine.Model.IAttributes attributes);
		protected internal abstract DbConnection OpenConnection();

		#region Properties

		public VallaZoDataProvider Provider
		{
			get { return _provider; }
		}

		#endregion
	}
}
