using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// My Query Table
	/// </summary>
	internal class VallaZoQueryTable : ITable, IDataObject
	{
		#region Variables
		/// <summary>
		/// Alias and name are stored exactly as given. No check is made for null or empty values.
		/// </summary>
		private string _strAlias;
		private string _strName;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the VallaZoQueryTable class.
		/// </summary>
		/// <param name="strAlias">An alias for the table</param>
		/// <param name="strName">The table name</param>
		internal VallaZoQueryTable(string strAlias, string strName)
		{
			_strAlias = strAlias;
			_strName = strName;
		}
		#endregion

		#region Properties

		#region Alias
		/// <summary>
		/// The table alias
		/// </summary>
		public string Alias
		{
			get { return _strAlias; }
			set { _strAlias = value; }
		}
		#endregion

		#region Name
		/// <summary>
		/// The table name
		/// </summary>
		public string Name
		{
			get { return _strName; }
			set { _strName = value; }
		}
		#endregion

		#endregion
	}
}
