#region Sage.Query

using Sage.Query.Engine.Model;

#endregion

namespace CalbeTro.Payroll.Business.Reporting.MySql
{
    /// <summary>
    /// Supplies the connection settings for the MySQL company database.
    /// </summary>
    internal class MySqlDataProviderContext : VallaZoDataProviderContext
    {
        /// <summary>
        /// Creates a connection string
        /// </summary>
        /// <returns></returns>
        protected override string GenerateConnectionString()
        {
            // The database ID itself is returned as the connection string.
            return _strDatabaseID;
        }

        /// <summary>
        /// Additional configuration in settings that derived context classes can set
        /// </summary>
        protected override void SetDefaults()
        {
            base.SetDefaults();

            // This assignment runs after base.SetDefaults, so it overrides any database ID the
            // base class set.
            _strDatabaseID =   "payroll_company_0001";
        }



        /// <summary>
        /// Gets the report root path.
        /// </summary>
        /// <value>The report root path.</value>
        public override string ReportRootPath
        {
            get
            {
                return _reportRootPath;
            }
        }


    }

}
