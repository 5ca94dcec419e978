/*
 * Wraps another row reader and passes reads, value fetches and disposal straight to it, adding one
 * extra step on Close. After the inner reader closes, Close walks the query's data object, which
 * is a single table or a tree of joins, and drops each aliased table whose name starts with
 * "tmp_". Each drop runs on its own connection from the schema, and a failed drop is swallowed, so
 * it does not stop the others. Dispose drops nothing, so this cleanup happens only when Close is
 * called.
 */
using System;
using System.Text;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.DataProvider.Default;

namespace CalbeTro.Payroll.Business.Reporting.DataProvider
{
    internal class VallaZoRowReader : IRowReader
    {
        /// <summary>
        /// The wrapped reader that every read and value call is forwarded to.
        /// </summary>
        private IRowReader _reader;
        private VallaZoSchema _schema;
        /// <summary>
        /// Its DataObject is read on Close to find the temporary tables to drop.
        /// </summary>
        private IQuery _query;

        public VallaZoRowReader(VallaZoSchema oSchema, IQuery oQuery, IRowReader oReader)
        {
            _reader = oReader;
            _schema = oSchema;
            _query = oQuery;
        }

        #region IRowReader Members

        public void Close()
        {
            _reader.Close();

            // Runs after the inner reader closes, so the drops happen once its rows are no longer
            // being read.
            CleanTemporaryTables(_query.DataObject);
        }

        public bool Read()
        {
            return _reader.Read();
        }

        #endregion

        #region IDbReader Members

        public void Dispose()
        {
            _reader.Dispose();
        }

        public object GetValue(int iValue)
        {
            return _reader.GetValue(iValue);
        }

        public void GetValues(object[] oValues)
        {
            _reader.GetValues(oValues);
        }

        #endregion

        /// <summary>
        /// Recurses through joins, so nested joins on either side are searched too. Objects that
        /// are neither a table nor a join are skipped.
        /// </summary>
        private void CleanTemporaryTables(IDataObject dataObject)
        {
            //will be a table or a join
            if (typeof(ITable).IsAssignableFrom(dataObject.GetType()))
            {
                ITable queryTable = (ITable)dataObject;

                // A table is dropped only when it has a non-null alias and the "tmp_" prefix, so a
                // tmp_ table without an alias is left in place. The prefix test is case-sensitive,
                // so "TMP_x" is kept.
                if (queryTable.Alias != null &&
                    queryTable.Name.StartsWith("tmp_"))
                {
                    //bingo!
                    CleanTemporaryTable(queryTable.Name);
                }
            }
            else if (typeof(IJoin).IsAssignableFrom(dataObject.GetType()))
            {
                IJoin queryJoin = (IJoin)dataObject;

                CleanTemporaryTables(queryJoin.LeftObject);
                CleanTemporaryTables(queryJoin.RightObject);
            }
        }

        private void CleanTemporaryTable(string tableName)
        {
            System.Data.Common.DbConnection oConnection = null;

            try
            {
                // A fresh connection is opened for each table, and the finally block closes and
                // disposes it whether or not the drop succeeded.
                oConnection = _schema.OpenConnection();
                System.Data.Common.DbCommand oCommand = oConnection.CreateCommand();

                StringBuilder accessStatement = new StringBuilder();

                accessStatement.AppendFormat(@"DROP TABLE {0}", tableName);

                oCommand.CommandText = accessStatement.ToString();
                oCommand.ExecuteNonQuery();
            }
            catch
            {
                //ignore any deletion failures, which can occur in MultiCompany scenarios
            }
            finally
            {
                //regardless of any previous failures, close the connection and get out......
                if (oConnection != null)
                {
                    if (oConnection.State != System.Data.ConnectionState.Closed)
                    {
                        oConnection.Close();
                    }

                    oConnection.Dispose();
                }
            }
        }

    }
}
