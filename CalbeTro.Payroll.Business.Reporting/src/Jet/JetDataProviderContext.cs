/*
 * Builds the Jet connection string and the report folder for the payroll data from fixed defaults
 * and the plugin's own directory. SetDefaults fills the user, password, workgroup file name, root
 * path and database path, and GenerateConnectionString turns these into an OLE DB or ODBC string,
 * so the defaults must be set before a string is generated. The root path comes from
 * GetAppFilesPath, which an AppData.txt file beside the assembly can redirect.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;

#region Sage.Query

using Sage.Query.Engine.Model;

#endregion

namespace CalbeTro.Payroll.Business.Reporting.Jet
{
    internal class JetDataProviderContext : VallaZoDataProviderContext
    {
        protected string _strUserName = string.Empty;
        protected string _strPassword = string.Empty;
        protected string _strMdwName = string.Empty;
        protected string _strRootPath = string.Empty;

        //getting default user/pwd
        private readonly string _strUserNameDefault = "Payroll";
        private readonly string _strPasswordDefault = "<database-password>";
        private readonly string _strMdwNameDefault = "Secure.mdw";

        /// <summary>
        /// Creates a connection string
        /// </summary>
        /// <returns></returns>
        protected override string GenerateConnectionString()
        {
            StringBuilder sb = new StringBuilder();
            // With no database path, only the DSN's own data source is used; SetDefaults always
            // fills the path, so after it runs the first branch applies.
            if (_strDatabasePath.Length > 0)
            {
                // JetDataProvider.GetNewConnection checks the same attribute to choose
                // OleDbConnection over OdbcConnection, so the string format and the connection
                // type stay in step.
                if (CachedAttributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_USE_OLE))
                {
                    // The system database is the root path and the workgroup file name joined by a
                    // backslash, e.g. root C:\Payroll gives C:\Payroll\Secure.mdw.
                    sb.AppendFormat("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};User ID={1};Password={2};Jet OLEDB:System Database={3}\\{4}", _strDatabasePath, _strUserName, _strPassword, _strRootPath, _strMdwName);
                }
                else
                {
                    sb.AppendFormat("DSN=Payroll32;Dbq={0};Uid={1};Pwd={2};SystemDB={3}\\{4}", _strDatabasePath, _strUserName, _strPassword, _strRootPath, _strMdwName);
                }
            }
            else
            {
                sb.AppendFormat("DSN=Payroll32;Uid={0};Pwd={1};SystemDB={2}\\{3}", _strUserName, _strPassword, _strRootPath, _strMdwName);
            }

            // The string is kept in _strConnectionString as well as returned.
            _strConnectionString = sb.ToString();
            return _strConnectionString;
        }

        /// <summary>
        /// Additional configuration in settings that derived context classes can set
        /// </summary>
        protected override void SetDefaults()
        {
            // The base runs first so that the assignments below replace whatever it sets for the
            // same fields.
            base.SetDefaults();

            _strUserName = _strUserNameDefault;
            _strPassword = _strPasswordDefault;
            _strMdwName = _strMdwNameDefault;

            _strRootPath = GetAppFilesPath(); 

            // E.g. root C:\Payroll gives C:\Payroll\demodata.mdb.
            _strDatabasePath = Path.Combine(_strRootPath, "demodata.mdb");


        }

        /// <summary>
        /// Gets the report root path.
        /// </summary>
        /// <value>The report root path.</value>
        public override string ReportRootPath
        {
            get
            {
                // Computed on the first read and then cached, so later changes to AppData.txt are
                // not picked up here.
                if (_reportRootPath == null)
                {
                    string upRoot = GetAppFilesPath();
                    upRoot = Path.Combine(upRoot, @"Reports");
                    
                    _reportRootPath = upRoot;
                }
                return _reportRootPath;
            }
        }

        // This method assumes to root path is identified in a file name AppData.txt, which is 
        // stored alongside the jet data provider plugin - and if found redirect the root path
        private string GetAppFilesPath()
        {
            StringBuilder rootPath = new StringBuilder();
            // Starts from the folder that holds the executing assembly.
            rootPath.Append(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            string[] fileNames = Directory.GetFiles(rootPath.ToString(), "AppData.txt", SearchOption.TopDirectoryOnly);
            if (fileNames.Length > 0)
            {
                string appDataPath = Path.Combine(rootPath.ToString(), "AppData.txt");
                rootPath.Remove(0, rootPath.Length);
                // Only the first line is used, as it stands with no trimming; an empty file gives
                // ReadAllLines no element, and indexing it throws IndexOutOfRangeException.
                rootPath.Append(File.ReadAllLines(appDataPath)[0]);
            }
            return rootPath.ToString();
        }
    }

}
