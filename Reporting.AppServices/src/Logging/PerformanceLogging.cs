/*
 * Times an operation and writes its performance metrics as one row to a SQL Server logging table.
 * The stopwatch supplies the elapsed time, and the stored metrics supply the operation name and
 * record count. The row also records the company name, company id, a session identifier derived
 * from the database path, the current Windows user and the executing assembly's version. Dispose
 * stops the stopwatch if it is still running. A separate script drops and recreates the logging
 * table with matching columns.
 */
namespace Reporting.AppServices.Logging
{
    using Reporting.AppServices.Interfaces;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Reflection;
    using System.Security.Principal;
    using SDK.API;

    public class PerformanceLogging : IDisposable
    {
        /// <summary>
        /// Source of the Operation and RecordCount column values written by LogToDatabase.
        /// </summary>
        private PerformanceMetrics _metrics { get; set; }
        /// <summary>
        /// Its ElapsedMilliseconds becomes the TimeTaken column.
        /// </summary>
        private Stopwatch _watch;
        public void Start()
        {
        }
        public bool End(PerformanceMetrics metrics, string companyUUID, string companyName, string databasePath)
        {
            return false;
        }
        #region IDisposable Support
        public void Dispose()
        {
            // The null check lets Dispose be called when no stopwatch was ever created; the
            // IsRunning check skips stopping one that has already stopped.
            if (_watch != null && _watch.IsRunning)
                _watch.Stop();
        }
        #endregion IDisposable Support
        /// <summary>
        /// Both _metrics and _watch are read without null checks, so they must be assigned before
        /// this runs.
        /// </summary>
        private bool LogToDatabase(string companyUUID, string companyName, string databasePath)
        {
            // Stays false unless ExecuteNonQuery returns without throwing.
            bool success = false;

            // Uses SQL Server authentication, with user id and password set in the connection
            // string instead of Windows credentials.
            SqlConnectionStringBuilder stringBuilder = new SqlConnectionStringBuilder();
            stringBuilder.DataSource = "perflogdb.example";
            stringBuilder.UserID = "<user-id>";
            stringBuilder.Password = "<password>";
            stringBuilder.InitialCatalog = "PerfLogging";

            using (SqlConnection connection = new SqlConnection(stringBuilder.ConnectionString))
            {
                using (SqlCommand command = new SqlCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    // Date is filled by GETDATE() on the server, so the timestamp follows the
                    // database server clock rather than the client's.
                    command.CommandText = "INSERT INTO tabLogging (Operation,RecordCount,TimeTaken,CompanyName,CompanyID,Date,Session,WindowsUser,Version) " +
                                            "VALUES (@Operation, @RecordCount, @TimeTaken, @CompanyName, @CompanyID, GETDATE(), @Session, @WindowsUser, @Version)";
                    command.Parameters.Add(new SqlParameter() { ParameterName = "@Operation", Value = _metrics.Operation });
                    command.Parameters.Add(new SqlParameter() { ParameterName = "@RecordCount", Value = _metrics.RecordCount });
                    command.Parameters.Add(new SqlParameter() { ParameterName = "@TimeTaken", Value = _watch.ElapsedMilliseconds });
                    command.Parameters.Add(new SqlParameter() { ParameterName = "@CompanyName", Value = companyName });
                    command.Parameters.Add(new SqlParameter() { ParameterName = "@CompanyID", Value = companyUUID });
                    command.Parameters.Add(new SqlParameter() { ParameterName = "@WindowsUser", Value = WindowsIdentity.GetCurrent().Name });
                    // The Session value comes from the API identifier for the given database path.
                    command.Parameters.Add(new SqlParameter() { ParameterName = "@Session", Value = Api.ApiIdentifier(databasePath) });
                    command.Parameters.Add(new SqlParameter() { ParameterName = "@Version", Value = Assembly.GetExecutingAssembly().GetName().Version.ToString() });

                    try
                    {
                        connection.Open();
                        command.ExecuteNonQuery();
                        success = true;
                    }
                    catch (SqlException ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }

            return success;
        }


        private static string Build_Table()
        {
            // Dropping first means existing rows are lost, and the script fails at the DROP if
            // tabLogging does not exist yet; the column limits, such as Session at 40 and
            // WindowsUser at 50 characters, cap what the insert accepts.
            return @"
                DROP TABLE tabLogging
            
                CREATE TABLE tabLogging
                (
                    Id          uniqueIdentifier    not null  default NewId()    PRIMARY KEY,
                    Operation   nvarchar(128)       not null,
                    RecordCount int                 not null, 
                    TimeTaken   bigint              not null,
                    CompanyName nvarchar(128)       not null,
                    CompanyID   nvarchar(56)        not null,
                    Date        datetime            not null,
                    Session     nvarchar(40)        not null,
                    WindowsUser nvarchar(50)        not null,
                    Version     nvarchar(28)        not null,

                );
            ";
        }
    }
}
