/*
 * Answers two payroll setting questions. The first is whether e-banking is switched on in the
 * Payroll.ini found under the application files path; it returns null when that file does not
 * exist. The second is whether the statutory funding row for the process date's tax year has its
 * manual edit flag set, and any database error makes it return false.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;

namespace CalbeTro.Payroll.Business.Reporting.Utilities
{
	class PayrollUtilities
	{
		[DllImport("kernel32", EntryPoint = "GetPrivateProfileString", SetLastError = true)]
		static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		public static Nullable<bool> IsEBankingInUse()
		{
			StringBuilder sb = new StringBuilder(255);
			string strPayrollIniFile = Path.Combine(FileUtilities.GetAppFilesPath(), "Payroll.ini");

			// Check if file exists
			if (!File.Exists(strPayrollIniFile))
				return null;
			
			// Reads the key from section Payroll4 into a 255-character buffer; a missing key
			// yields the default FALSE.
			GetPrivateProfileString("Payroll4", "EBankingEnabled", "FALSE", sb, 255, strPayrollIniFile);
			// The comparison is case-sensitive, so only TRUE or 1 count as enabled; true or yes
			// give false.
			if ((sb.ToString().CompareTo("TRUE") == 0) || (sb.ToString().CompareTo("1") == 0))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public static bool ManuallyEditHMRCPaymentsTable(VallaZoDataProviderContext context, VallaZoSchema schema)
		{
			bool indicator = false;

			// Calc end of tax year date
			DateTime eoy = CalculationUtilities.GetEndOfTaxYear(context.ProcessDate);
			// Pass date to sql select with format passed in #yyyy-mm-dd#
            string formatEOY = string.Format("#{0}-{1}-{2}#", eoy.Year, eoy.Month, eoy.Day);

			// HMRC Payments & manual edit flag extracted from table
			string strSelect = String.Format("SELECT ManualEditFlag FROM {0}.sgtbl_StatutoryFunding WHERE EndOfTaxYear = {1}", "{0}", formatEOY);

			System.Data.Common.DbConnection dbConn = null;
			try
			{
				dbConn = schema.OpenConnection();

				System.Data.Common.DbCommand dbComm = dbConn.CreateCommand();
				// The date is written without padding, so a tax year ending 5 April 2014 gives
				// #2014-4-5#. An empty DatabaseID removes the qualifier together with its dot,
				// leaving an unqualified table name.
				if (context.DatabaseID.Length > 0)
					dbComm.CommandText = strSelect.Replace("{0}", context.DatabaseID);
				else
					dbComm.CommandText = strSelect.Replace("{0}.", "");

				// Execute query
				System.Data.Common.DbDataReader dbOleReader = dbComm.ExecuteReader();
				if (dbOleReader.Read())
				{
					// Only the first row is read. No row leaves the result false, and a DBNull
					// value throws, which the catch turns into false.
					indicator = Convert.ToBoolean(dbOleReader.GetValue(0));
				}

				dbOleReader.Close();
				dbComm.Dispose();
			}
			catch(Exception e)
			{
                indicator = false;
			}
			finally
			{
                // Runs whether or not the query failed, so the connection is closed and disposed
                // on every path.
                if (dbConn != null)
                {
                    if (dbConn.State != System.Data.ConnectionState.Closed)
                    {
                        dbConn.Close();
                    }
                    dbConn.Dispose();
                }
			}

			return indicator;
		}
	}
}
