/*
 * Reads the employment allowance indicator from an RTILog.xml file held in a Submissions folder
 * near the company database. The nested classes give the XmlSerializer shape of that file: an
 * optional single EmploymentAllowance element and an array of per-tax-year RTIEmploymentAllowances
 * items, with dates stored as date only. GetEmploymentAllowanceIndicator builds the path, reads
 * the log and picks the source by process date. Any path, file or XML error ends in an empty log
 * and a false result.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;
using Sage.Xml;

namespace CalbeTro.Payroll.Business.Reporting.Utilities
{
	public class RTILogManager
	{
		public RTILogManager()
		{
		}

		public class RTILog
		{
			// Zero or one element
			public EmploymentAllowance EmploymentAllowance
			{
				set;
				get;
			}

			// required element
			[XmlArrayItem("RTIEmploymentAllowances")]
			public RTIEmploymentAllowances[] EmploymentAllowances
			{
				set;
				get;
			}
		}

		public class EmploymentAllowance
		{
			[XmlAttribute("Indicator")]
			public bool Indicator
			{
				set;
				get;
			}

			/// <summary>
			/// DataType date writes only the date part, so any time of day is lost on a round trip.
			/// </summary>
			[XmlAttribute("DateSubmitted", DataType = "date")]
			public DateTime DateSubmitted
			{
				set;
				get;
			}
		}

		public class RTIEmploymentAllowances
		{
			[XmlAttribute("Indicator")]
			public bool Indicator
			{
				set;
				get;
			}

			[XmlAttribute("DateSubmitted", DataType = "date")]
			public DateTime DateSubmitted
			{
				set;
				get;
			}

			[XmlAttribute("IIndust")]
			public bool IIndust
			{
				set;
				get;
			}

			[XmlAttribute("RoadTrans")]
			public bool RoadTrans
			{
				set;
				get;
			}

			[XmlAttribute("FisheriesAqua")]
			public bool FisheriesAqua
			{
				set;
				get;
			}

			[XmlAttribute("Agri")]
			public bool Agri
			{
				set;
				get;
			}

			[XmlAttribute("NA")]
			public bool NA
			{
				set;
				get;
			}

			/// <summary>
			/// Matched by exact equality against the computed end of tax year in
			/// GetEmploymentAllowanceIndicator.
			/// </summary>
			[XmlAttribute("TaxYearEnding", DataType = "date")]
			public DateTime TaxYearEnding
			{
				set;
				get;
			}
		}


		public static bool GetEmploymentAllowanceIndicator(string pathToDatabase,DateTime processDate)
		{
			// Get RTILog
			RTILog rtiLog = ReadRtiLog(RTILogManager.GetPathToRtiLog(pathToDatabase));

			if(rtiLog != null)
			{
				// Check for new submission i.e. process date is post acceptance of RTILog with EA added
				if (processDate >= CalculationUtilities.GetStartDateForNewEmploymentAllowanceSubmissionProcess())
				{
					if (rtiLog.EmploymentAllowances != null)
					{
						// Items are scanned in file order and the first whose TaxYearEnding equals
						// this date wins; no match falls through to false.
						DateTime endOfYear = CalculationUtilities.GetEndOfTaxYear(processDate);

						// Find log for processDate end of year
						foreach (RTIEmploymentAllowances rtiEaItem in rtiLog.EmploymentAllowances)
						{
							if(rtiEaItem.TaxYearEnding == endOfYear)
							{
								return rtiEaItem.Indicator;
							}
						}
					}
				}
				else
				{
					// Before the new-process start date only the single element is consulted, and
					// the per-year list is ignored.
					if (rtiLog != null && rtiLog.EmploymentAllowance != null)
					{
						return rtiLog.EmploymentAllowance.Indicator;
					}
				}
			}
			
			return false;
		}

		private static string GetPathToRtiLog(string pathToDatabase)
		{
			try
			{
				// Goes two levels up from the database file, so A\B\C\data.db gives
				// A\B\Submissions\RTILog.xml. A path with too few levels yields a null directory,
				// Path.Combine throws, and the empty string below is returned.
				return Path.Combine(Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(pathToDatabase)),"Submissions"), "RTILog.xml");
			}
			catch(Exception e)
			{
				string msg = e.Message;
			}
			
			return String.Empty;
		}

		private static RTILog ReadRtiLog(string fullPath)
		{
			try
			{
				RTILog rtiLog = FromStream<RTILog>(File.OpenRead(fullPath));

				if (rtiLog != null)
				{
					return rtiLog;
				}
			}
			catch (Exception)
			{
				// File error or not existing is ok - just return no LogItems
			}
			// Never returns null: a missing or unreadable file yields an empty log, whose null
			// members make the indicator false.
			return new RTILog();
		}

		private static T FromStream<T>(Stream stream)
		{
			T result = default(T);

			if (stream != null)
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
				// Disposing the reader also closes the underlying stream, so the file opened by
				// ReadRtiLog is released here.
				using (TextReader textReader = new StreamReader(stream))
				{
					try
					{
						// A malformed document leaves result as default(T), which is null for
						// RTILog.
						result = (T)xmlSerializer.Deserialize(textReader);
					}
					catch (Exception)
					{
						// no action when file or item is missing
					}
				}
			}

			return result;
		}
	}
}
