using System;
using System.Data.Common;
using Sage.Query.Engine.DataProvider.Default;

using Sage.Query.Engine.Model.DataProvider;
using Sage.Query.Engine.Model;
using Sage.Query.Engine;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data;

namespace CalbeTro.Payroll.Business.Reporting.Jet
{
    /// <summary>
    /// Class containing the implementation for an IQuery interface implementation.
    /// </summary>
    public class JetDataProvider : VallaZoDataProvider, Sage.Reporting.Services.IReportConfigurationService
    {
        /// <summary>
        /// Creates the connection.
        /// </summary>
        /// <returns></returns>
        protected override IDbConnection CreateConnection()
        {
            return GetNewConnection();
        }

        /// <summary>
        /// The caller must set the connection string, because the connection is returned unopened.
        /// </summary>
        internal override DbConnection GetNewConnection()
        {
            DbConnection oDbConnection = null;
            // When the OLE attribute is cached, OLE DB is used; otherwise ODBC is used. This must
            // match the connection string format chosen by the context.
            if (_currentContext.CachedAttributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_USE_OLE))
            {
                oDbConnection = new OleDbConnection();
            }
            else
            {
                oDbConnection = new OdbcConnection();
            }
            return oDbConnection;
        }

        /// <summary>
        /// Gets the capabilities of the data provider, used do determine which query types can be supported by the
        /// data provider
        /// </summary>
        /// <returns></returns>
        protected override IDataProviderCapabilities OnGetCapabilities()
        {
            return new JetCapabilities();
        }

        /// <summary>
        /// Gets the connection string.
        /// </summary>
        /// <param name="queryAttributes">The query attributes.</param>
        /// <returns></returns>
        public override string GetConnectionString(IAttributes queryAttributes)
        {
            // The context is established from the query attributes before it is read, so the
            // string reflects those attributes.
            this.EstablishContext(queryAttributes);
            return _currentContext.ConnectionString;
        }

        /// <summary>
        /// Creates the schema.
        /// </summary>
        /// <returns></returns>
        internal override VallaZoSchema CreateSchema()
        {
            return new JetSchema();
        }

        /// <summary>
        /// Creates the data provider context.
        /// </summary>
        /// <returns></returns>
        internal override VallaZoDataProviderContext CreateDataProviderContext()
        {
            return new JetDataProviderContext();
        }

        protected override Sage.Query.Engine.DataProvider.Default.QueryFormatter OnGetQueryFormatter()
        {
            return new JetQueryFormatter() { Context = _currentContext };
        }

        /// <summary>
        /// Data Provider Capabilities
        /// </summary>
        private class JetCapabilities : IDataProviderCapabilities
        {
            /// <summary>
            /// Gets the supported capabilities
            /// </summary>
            /// <value></value>
            public Sage.Query.Engine.Model.DataProvider.Capabilities Capabilities
            {
                // Only aggregates, selection and inner joins are declared, so query types that
                // need outer joins cannot be run through this provider.
                get { return Sage.Query.Engine.Model.DataProvider.Capabilities.Aggregates | Sage.Query.Engine.Model.DataProvider.Capabilities.Selection | Sage.Query.Engine.Model.DataProvider.Capabilities.InnerJoin ; }
            }
        }




    }


}
