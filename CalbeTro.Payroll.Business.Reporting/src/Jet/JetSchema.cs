/*
 * Builds the table list for a Jet database and opens connections for it and its table objects.
 * Load stores the provider and attributes, opens a connection, and reads table entries from
 * MSysObjects. It adds one schema object per row, choosing the OLE DB or ODBC object type by the
 * connection's class. OpenConnection makes up to three attempts and shows each failure in message
 * boxes. JetSchemaObject calls OpenConnection again later to read a table's columns, using the
 * provider and attributes that Load or ResetAttributes stored.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Text;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;
using System.Data.Common;
using System.Security;
using System.Windows.Forms;
namespace CalbeTro.Payroll.Business.Reporting.Jet
{
    internal class JetSchema
        : VallaZoSchema
    {
        /// <summary>
        /// Column of the MSysObjects rows that holds the table name.
        /// </summary>
        private const string Schema_Name = "Name";

        protected internal override DbConnection OpenConnection()
        {
            // One connection object is reused across all attempts, and its connection string is
            // rebuilt from the current attributes on each attempt.
            DbConnection oConnection = _provider.GetNewConnection();

            const int MaxRetry = 3;

            string sConnection = string.Empty;
            // Add retry logic in case we fail to open connection the first time
            // This could happen when the PC is still busy
            for (int count = 0; count < MaxRetry; ++count)
            {
                try
                {
                    oConnection.ConnectionString = _provider.GetConnectionString(_attributes);
        
                    oConnection.Open();

                }
                catch (OdbcException ex)
                {
                    // An ODBC failure shows a summary box and then one box per error record, and
                    // always moves on to the next attempt.
                    StringBuilder fin = new StringBuilder();
                    fin.AppendFormat("odbc exception connecting, Source is {0},\nErrorCode is {1},\nTargetSite is {2},\nerror count is {3}",
                        ex.Source, ex.ErrorCode, ex.TargetSite, ex.Errors.Count);

                    MessageBox.Show(fin.ToString(), "VallaZo");
                    // The builder is cleared so each message box shows only its own text.
                    fin.Remove(0, fin.Length);

                    for (int i = 0; i < ex.Errors.Count; i++)
                    {
                        fin.AppendFormat("Index #{0}\nMessage:{1}\nNative:{2}\nSource:{3}\nSQL:{4}",
                            i, ex.Errors[i].Message, ex.Errors[i].NativeError.ToString(), ex.Errors[i].Source, ex.Errors[i].SQLState);
                        MessageBox.Show(fin.ToString(), "VallaZo");

                        fin.Remove(0, fin.Length);
                    }

                    continue;
                }
                catch (Exception ex)
                {
                    StringBuilder fin = new StringBuilder();
                    fin.AppendFormat("error connecting to {0}\n\ntimeout:{1}\n\nerror is {2}", oConnection.ConnectionString, oConnection.ConnectionTimeout, ex.Message);
                    MessageBox.Show(fin.ToString(), "VallaZo");

                    // A retry happens only when the provider's HandleExceptionInternal returns
                    // true and this is not the last attempt. For example, a handled failure when
                    // count is 2 is rethrown.
                    if (_provider.HandleExceptionInternal(ex) && count != (MaxRetry - 1))
                    {
                        continue;
                    }
                    // A DbException is rethrown as a SecurityException that carries only its
                    // message; any other exception is rethrown unchanged.
                    DbException dbException = ex as DbException;
                    if (dbException != null)
                        throw new SecurityException(dbException.Message);
                    throw;
                }

                // Reached only after Open succeeds, which ends the retry loop.
                break;
            }



            // Reached after a successful Open, or after every attempt ended in an OdbcException;
            // in the second case the connection is not open.
            return oConnection;
        }
        public override void Load(VallaZoDataProvider provider, Sage.Query.Engine.Model.IAttributes attributes)
        {
            // Both values must be stored before OpenConnection runs, because it reads them to get
            // the connection and its string.
            _provider = provider;
            _attributes = attributes;

            DbConnection oConnection = null;
            try
            {
                oConnection = OpenConnection();
 
                using (IDbCommand oCommand = oConnection.CreateCommand())
                {
                    // Query the system tables for the available table objects
                    oCommand.CommandText = "SELECT * FROM MSysObjects WHERE Type=5";

                    // Create the schema objects from the results
                    using (IDataReader row = oCommand.ExecuteReader())
                    {
                        while (row.Read())
                        {
                            // Both the name and the description come from the Name column; the
                            // string cast throws if that value is DBNull.
                            string sName = (string)row[Schema_Name];
                            string sDesc = (string)row[Schema_Name];

                            VallaZoSchemaObject oSchemaObj = null;
                            // OLE DB connections get JetOleDbSchemaObject, and any other
                            // connection class gets JetOdbcSchemaObject. The new object reads its
                            // own columns later through its own Load, on a separate connection.
                            if (oConnection is OleDbConnection)
                            {
                                oSchemaObj = new JetOleDbSchemaObject(this);
                            }
                            else
                            {
                                oSchemaObj = new JetOdbcSchemaObject(this);
                            }
                            oSchemaObj.Name = sName;
                            oSchemaObj.Description = sDesc;
                            ((SchemaObjects)Objects).Add(oSchemaObj);
                        }
                    }
                }
            }
            finally
            {
                // The connection is closed if needed and disposed on both success and failure,
                // whatever state OpenConnection left it in.
                if (oConnection != null)
                {
                    if (System.Data.ConnectionState.Closed != oConnection.State)
                    {
                        oConnection.Close();
                    }

                    oConnection.Dispose();
                }
            }

        }

        /// <summary>
        /// Only the attributes change. The provider and the table list stay, and later connections
        /// use the new attributes.
        /// </summary>
        public override void ResetAttributes(Sage.Query.Engine.Model.IAttributes attributes)
        {
            this._attributes = attributes;
        }
    }

}
