using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using CompareReports.Configuration;
using Sage.Reporting;
using Sage.Reporting.Engine;
using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;

namespace CompareReports
{
	/// <summary>
	/// Runs every report under the provider's root path, checks its table references, times each
	/// pass and writes per-report and summary XML results.
	/// </summary>
	public class VerifyUtils
	{
		private readonly IVerificationDetailsProvider _verificationProvider;
		private int _failedReportCount;
		private bool _fileIsLocked = false;
		string _logFileDestinationPath = String.Empty;
		private string sharedPathFile = String.Empty;
		string _logfileIndex = String.Empty;

		public VerifyUtils(IVerificationDetailsProvider verificationProvider)
		{
			_verificationProvider = verificationProvider;
		}

		/// <summary>
		/// Returns the path of the summary XML; the run stops between reports once Cancelled is
		/// set, and the summary is still written.
		/// </summary>
		public string ProcessThread()
		{
			// *** Remove old output and results files *** //
			DeleteAllResultsAndOutput(_verificationProvider.RootPath);

			// *** Add report names to reportList *** //
			var reportList = AddReports(_verificationProvider.RootPath);

			int numReports = reportList.Count;
			_verificationProvider.ProgressMax = numReports;
			DateTime timeSinceStart = DateTime.Now;
			DateTime timeBeforeProcess;

			// One slot per iteration; Iterations must be at least 1 or the averaging later divides
			// by zero.
			var page1Duration = new TimeSpan[_verificationProvider.Configuration.Iterations];
			var allIterationsDuration = new TimeSpan[_verificationProvider.Configuration.Iterations];
			var totalTimeToRun = TimeSpan.Zero;

			// *** If all iterations return false, the report did not run successfully. In this case, the report will not be added to the output file. *** //
			var wasSuccessfulRun = true;

			var criteriaCollection = GetCustomCriteria();

			criteriaCollection?.Read();
			// *** Run through each report and verify it *** //
			foreach (var reportFilename in reportList)
			{
				if (_verificationProvider.Cancelled)
					break;

				// Instead of trying to attach result to current text, I update this value
				// This will cause the event handler that gets attached to this property's event
				// to fire, in which I will change the grid.
				_verificationProvider.TitleText = $"Validating report: {numReports} remaining";

				// Will fire an event because the original property got updated
				_verificationProvider.ProgressCurrent = _verificationProvider.ProgressMax - numReports;

				// Lets the form repaint and react to a cancel request, since this loop runs on the
				// UI thread.
				Application.DoEvents();
				try
				{
					// *** Begin verification of report file *** //
					wasSuccessfulRun = true;
					// Passes stop at the first failed run, so the later slots keep whatever an
					// earlier report left in them.
					for (var z = 0;
						z < _verificationProvider.Configuration.Iterations && wasSuccessfulRun;
						z++)
					{
						timeBeforeProcess = DateTime.Now;
						// Table checks run on every pass, so a missing table is reported once per
						// iteration.
						ProcessReport(reportFilename);
						_verificationProvider.CurrentReport = reportFilename;

						// Success text is only added on the last pass, so each report shows one
						// success line however many iterations run.
						wasSuccessfulRun = RunReport(
							reportFilename,
							_verificationProvider.Configuration.IgnoreEmpty,
							timeBeforeProcess,
							ref page1Duration[z],
							z == _verificationProvider.Configuration.Iterations - 1,
							criteriaCollection);

						allIterationsDuration[z] = DateTime.Now - timeBeforeProcess;
					}

					// A report whose run failed gets no output file, and so no entry in the
					// benchmark comparison.
					if (wasSuccessfulRun)
						CreateOutputXML(reportFilename, allIterationsDuration, page1Duration);
				}
				catch (Exception e)
				{
					// Failure lines show the path relative to the root, e.g. "C:\R\a.report" with
					// root "C:\R" becomes "\a.report".
					var shortRpt = reportFilename.Replace(_verificationProvider.RootPath, "");
					_verificationProvider.AddFailureString(shortRpt + ": " + e.Message);
				}
				numReports--;

				totalTimeToRun = DateTime.Now - timeSinceStart;
				// Only the hours, minutes and seconds parts are shown, so a run over a day wraps
				// back to 00 hours.
				var timeSinceStartSeconds = $"{totalTimeToRun.Seconds:00}";
				var timeSinceStartMinutes = $"{totalTimeToRun.Minutes:00}";
				var timeSinceStartHours = $"{totalTimeToRun.Hours:00}";
				_verificationProvider.TimeElapsed = $@"Time Elapsed: {timeSinceStartHours}:{timeSinceStartMinutes}:{timeSinceStartSeconds}";
				Application.DoEvents();
			}

			// *** Write out the total output XML with each output file reference *** //
			// *** The total output XML contains root path and file elapsed time *** //
			var totalOutputFilename = CreateTotalOutputXML(_verificationProvider.RootPath, totalTimeToRun);
			_verificationProvider.TitleText = _verificationProvider.Cancelled ? "Stopped" : "Done";
			_verificationProvider.ProgressCurrent = 0;

			return totalOutputFilename;
		}

		/// <summary>
		/// Builds CompareReports.xml in the root folder and, when a copy path is set, saves a
		/// second copy there.
		/// </summary>
		private string CreateTotalOutputXML(string strRootPath, TimeSpan duration)
		{
			// *** Make sure strRootPath ends with a \ :  Otherwise our strings for Results and Benchmark will be short one back-slash *** //
			if (!strRootPath.EndsWith("\\"))
				strRootPath += "\\";

			var outputFilename = $"{strRootPath}CompareReports.xml";
			XmlDocument doc = new XmlDocument();
			var defNode = doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
			doc.AppendChild(defNode);

			XmlElement elem = doc.CreateElement("", "VerifyReportsOutput", "");
			doc.AppendChild(elem);

			var attach = doc.CreateElement("", "Details", "");
			elem.AppendChild(attach);

			var nodeThatWillBeAppended = doc.CreateElement("", "RootPath", "");
			XmlText textThatWillBeAppended = doc.CreateTextNode(strRootPath);
			nodeThatWillBeAppended.AppendChild(textThatWillBeAppended);
			attach.AppendChild(nodeThatWillBeAppended);

			nodeThatWillBeAppended = doc.CreateElement("", "ElapsedTime", "");
			textThatWillBeAppended = doc.CreateTextNode(duration.ToString());
			nodeThatWillBeAppended.AppendChild(textThatWillBeAppended);
			attach.AppendChild(nodeThatWillBeAppended);

			nodeThatWillBeAppended = doc.CreateElement("", "Comment", "");
			textThatWillBeAppended = doc.CreateTextNode(_verificationProvider.Configuration.Comment);
			nodeThatWillBeAppended.AppendChild(textThatWillBeAppended);
			attach.AppendChild(nodeThatWillBeAppended);

			if (File.Exists(outputFilename))
				File.SetAttributes(outputFilename, FileAttributes.Normal);

			// The provider fills in the per-report entries; the copy is saved after this, so both
			// files carry them.
			_verificationProvider.AttachResultsToXMLDoc(ref doc, ref elem);

			if (_verificationProvider.Configuration.CopyResults)
			{
				// Plain text replace of the root prefix; it also swaps any other occurrence of the
				// root text in the path.
				var strFilenameCopy = outputFilename.Replace(_verificationProvider.RootPath,
					_verificationProvider.Configuration.CopyPath);
				if (File.Exists(strFilenameCopy))
					File.SetAttributes(strFilenameCopy, FileAttributes.Normal);
				else if (!Directory.Exists(Path.GetDirectoryName(strFilenameCopy)))
					Directory.CreateDirectory(Path.GetDirectoryName(strFilenameCopy));
				doc.Save(strFilenameCopy);
			}
			// We attached the proper path ("copy path", or "root path") in the AttachResultsToXMLDoc(ref doc, ref elem) function
			doc.Save(outputFilename);

			return outputFilename;
		}

		/// <summary>
		/// Averages the first Iterations entries by ticks, e.g. 2s and 4s give 00:00:03.
		/// </summary>
		private string GetAverageDuration(TimeSpan[] durations)
		{
			long totalTicks = 0;
			for (var z = 0; z < _verificationProvider.Configuration.Iterations; z++)
			{
				totalTicks += durations[z].Ticks;
			}
			totalTicks /= _verificationProvider.Configuration.Iterations;
			var duration = new TimeSpan(totalTicks);
			return duration.ToString();
		}

		/// <summary>
		/// Writes "&lt;report&gt;.output.xml" beside the report with average and per-pass times for
		/// page 1 and the whole run.
		/// </summary>
		private void CreateOutputXML(string strFilename, TimeSpan[] duration, TimeSpan[] page1Duration)
		{
			var outputFilename = $"{strFilename}.output.xml";
			XmlDocument doc = new XmlDocument();
			XmlNode defNode = doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
			doc.AppendChild(defNode);

			var elem = doc.CreateElement("", "VerifyReportsOutput", "");
			doc.AppendChild(elem);

			XmlElement nodeThatWillBeAppended = doc.CreateElement("", "Filename", "");
			XmlText textThatWillBeAppended = doc.CreateTextNode(strFilename);
			nodeThatWillBeAppended.AppendChild(textThatWillBeAppended);
			elem.AppendChild(nodeThatWillBeAppended);

			nodeThatWillBeAppended = doc.CreateElement("", "P1ElapsedTime", "");
			textThatWillBeAppended = doc.CreateTextNode(GetAverageDuration(page1Duration));
			nodeThatWillBeAppended.AppendChild(textThatWillBeAppended);
			elem.AppendChild(nodeThatWillBeAppended);

			var strAttName = string.Empty;
			XmlElement nodeToBeAppended;
			for (var z = 0; z < _verificationProvider.Configuration.Iterations; z++)
			{
				// Per-pass elements are nested under the averaged element, e.g. it2_P1ElapsedTime
				// inside P1ElapsedTime.
				strAttName = $"it{z + 1}_P1ElapsedTime";
				nodeToBeAppended = doc.CreateElement("", strAttName, "");
				textThatWillBeAppended = doc.CreateTextNode(page1Duration[z].ToString());
				nodeToBeAppended.AppendChild(textThatWillBeAppended);
				nodeThatWillBeAppended.AppendChild(nodeToBeAppended);
			}

			nodeThatWillBeAppended = doc.CreateElement("", "ElapsedTime", "");
			textThatWillBeAppended = doc.CreateTextNode(GetAverageDuration(duration));
			nodeThatWillBeAppended.AppendChild(textThatWillBeAppended);
			elem.AppendChild(nodeThatWillBeAppended);

			for (var z = 0; z < _verificationProvider.Configuration.Iterations; z++)
			{
				strAttName = $"it{z + 1}_ElapsedTime";
				nodeToBeAppended = doc.CreateElement("", strAttName, "");
				textThatWillBeAppended = doc.CreateTextNode(duration[z].ToString());
				nodeToBeAppended.AppendChild(textThatWillBeAppended);
				nodeThatWillBeAppended.AppendChild(nodeToBeAppended);
			}

			if (File.Exists(outputFilename))
				File.SetAttributes(outputFilename, FileAttributes.Normal);

			if (_verificationProvider.Configuration.CopyResults)
			{
				var outputCopyPath = outputFilename.Replace(_verificationProvider.RootPath, _verificationProvider.Configuration.CopyPath);
				if (File.Exists(outputCopyPath))
					File.SetAttributes(outputCopyPath, FileAttributes.Normal);
				else if (!Directory.Exists(Path.GetDirectoryName(outputCopyPath)))
					// *** Make Sure Folders Exist *** //
					Directory.CreateDirectory(Path.GetDirectoryName(outputCopyPath));

				doc.Save(outputCopyPath);

				// The results file is derived from the output name, e.g. "a.report.results.xml".
				var resultsFilename = outputFilename.Replace(".output.xml", ".results.xml");
				var resultCopyPath = resultsFilename.Replace(_verificationProvider.RootPath, _verificationProvider.Configuration.CopyPath);

				// *** Copy the current report's results file to _strDataPath (most likely) *** //
				if (File.Exists(resultsFilename))
				{
					if (File.Exists(resultCopyPath))
					{
						File.SetAttributes(resultCopyPath, FileAttributes.Normal);
						// File.Copy without overwrite throws if the target exists, so the old copy
						// is removed first.
						File.Delete(resultCopyPath);
					}
					else if (!Directory.Exists(Path.GetDirectoryName(resultCopyPath)))
					{
						// *** Make Sure Folders Exist *** //
						Directory.CreateDirectory(Path.GetDirectoryName(resultCopyPath));
					}
					File.Copy(resultsFilename, resultCopyPath);
				}
			}

			doc.Save(outputFilename);
		}

		/// <summary>
		/// Report files are listed by extension, one type after another, so the run order is
		/// grouped by type, not by folder.
		/// </summary>
		public IList<string> AddReports(string path)
		{
			// *** file and directories in the as defined path *** //
			var ro = _verificationProvider.Configuration.Recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

			// *** Add * layout report and form types *** //
			var filelist = new List<string>(Directory.GetFiles(path, "*.report", ro));
			filelist.AddRange(Directory.GetFiles(path, "*.layout", ro));
			filelist.AddRange(Directory.GetFiles(path, "*.letter", ro));
			filelist.AddRange(Directory.GetFiles(path, "*.label", ro));
			filelist.AddRange(Directory.GetFiles(path, "*.template", ro));
			filelist.AddRange(Directory.GetFiles(path, "*.form", ro));
			return filelist;
		}

		/// <summary>
		/// When recursive, only subfolders whose name contains "COMPANY." (any case) are searched,
		/// at any depth beneath another such folder.
		/// </summary>
		public IList<string> AddResultsAndOutput(string path)
		{
			// *** file and directories in the as defined path *** //
			var filelist = new List<string>(Directory.GetFiles(path, "*.results.xml"));
			filelist.AddRange(Directory.GetFiles(path, "*.output.xml"));
			filelist.AddRange(Directory.GetFiles(path, "CompareReports.xml"));

			if (_verificationProvider.Configuration.Recursive)
				foreach (var SubDir in Directory.GetDirectories(path))
					// *** Because I can't figure out which folder to look in for other companies, I'll check if a directory contains "COMPANY." and if so, it'll run that as well *** //
					if (SubDir.ToUpper().Contains("COMPANY."))
						// *** recursively add paths *** //
						filelist.AddRange(AddResultsAndOutput(SubDir));
			return filelist;
		}

		private void DeleteAllResultsAndOutput(string path)
		{
			// Any path containing "bench", case-sensitive, is kept, so benchmark results survive a
			// new run.
			foreach (var strFilepath in AddResultsAndOutput(path))
				if (!strFilepath.Contains("bench"))
					// *** Bench results are not deleted or recreated *** //
					if (File.Exists(strFilepath))
					{
						// Check to See if file is locked
						if (FileInUse(strFilepath))
						{
							// File is locked - count it and go on
							_failedReportCount = _failedReportCount + 1;
							_fileIsLocked = true;
						}
						else
						{
							try
							{
								File.SetAttributes(strFilepath, FileAttributes.Normal);
								File.Delete(strFilepath);
							}
							catch (IOException)
							{
								_fileIsLocked = true;
								_failedReportCount = _failedReportCount + 1;

							}
						}

					}
			if (_fileIsLocked)
			{
				// The count and the locked flag are fields, so they keep growing across repeated
				// runs on the same instance.
				MessageBox.Show($"{_failedReportCount} reports were being used by another process \n and couldn't be deleted", "",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Opening with OpenOrCreate needs write access; an IOException, such as a sharing
		/// violation, counts as in use.
		/// </summary>
		private static bool FileInUse(string path)
		{
			try
			{
				using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate))
				{
					return !fs.CanWrite;
				}
			}
			catch (IOException)
			{
				return true;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}

		/// <summary>
		/// Picks the first free "&lt;name&gt;-NNNN.rplog" beside the report, e.g.
		/// "Sales-0001.rplog", then "Sales-0002.rplog", and writes its path into a fixed temp file
		/// for others to read.
		/// </summary>
		private bool ConfigureAndSaveLogfile(string reportRootPath)
		{
			var logFileSuccess = false;
			// Create a temp file path string to rendezvous with the filter so it can have the report and index
			var tempPath = Path.GetTempPath();
			sharedPathFile = tempPath + "663CBCC0-C64C-46CC-879B-4FB5E32917B5.controller";

			// Increment indexFile number if file already exists
			var findFile = true;

			// get the current log file index number
			var indexNumber = 1;

			// Takes the text before the first dot, so "a.b.report" logs as "a-0001.rplog".
			var reportFileNameSplit = Path.GetFileName(reportRootPath).Split('.');

			// Configure report log filename
			var strTemp = reportFileNameSplit[0] + "-" + indexNumber.ToString("0000") + ".rplog";

			// set log file and directory top location;
			_logFileDestinationPath = $"{Path.GetDirectoryName(reportRootPath)}\\{strTemp}";

			// loop till we dont find a log file with the index
			do
			{
				if (File.Exists(_logFileDestinationPath))
				{
					// Get the next index number if the log file exists
					indexNumber++;
					// Configure report log filename
					strTemp = reportFileNameSplit[0] + "-" + indexNumber.ToString("0000") + ".rplog";

					// set log file and directory top location;
					_logFileDestinationPath = $"{Path.GetDirectoryName(reportRootPath)}\\{strTemp}";
				}
				else
				{
					findFile = false;
				}
			} while (findFile);

			// set a test file that will rendezvous with the filter, sending report and index changes instantly, while the report is running
			_logfileIndex = indexNumber.ToString("0000");

			// create a new empty log file
			using (new StreamWriter(_logFileDestinationPath, false))
			{
			}

			// override the temp report file name and path
			using (var sw = new StreamWriter(sharedPathFile, false))
			{
				// The shared file holds only the log path, with no newline.
				sw.Write(_logFileDestinationPath);
			}

			// confirm file creation
			if (File.Exists(_logFileDestinationPath) && File.Exists(sharedPathFile))
				logFileSuccess = true;
			return logFileSuccess;
		}

		/// <summary>
		/// Returns false when the host reports failure; three KPI lines are always appended to this
		/// run's log.
		/// </summary>
		private bool RunReport(string filename, bool IgnoreEmpty, DateTime startTime, ref TimeSpan page1Duration, bool bShowSuccess, CReportCriteriaCollection criteriaCollection)
		{
			// Configure log instance
			ConfigureAndSaveLogfile(filename);

			var wasSuccessfulRun = true;
			var report = new VerifyReports.ReportHost(IgnoreEmpty, _verificationProvider.DataPath, _verificationProvider.Username, _verificationProvider.Password, startTime);
			var resultmsg = string.Empty;
			var reportStart = DateTime.Now;

			// This will make sure that it's a report not some other file it tries to read
			if (report.Run(filename, ref resultmsg, ref page1Duration, _verificationProvider.RootPath, criteriaCollection,
				_verificationProvider.DataSource, _verificationProvider.Configuration.ExportType))
			{
				if (bShowSuccess)
					_verificationProvider.AddSuccessString(resultmsg);
			}
			else
			{
				wasSuccessfulRun = false;
				_verificationProvider.AddFailureString(resultmsg);
			}

			// report log time
			var reportRunTime = DateTime.Now - reportStart;

			// Output result to log file
			using (var sw = new StreamWriter(_logFileDestinationPath, true))
			{
				sw.WriteLine("[{0}]  <{1}> KPI: {2}: {3}", DateTime.Now, Environment.TickCount, "Report ran successfully", wasSuccessfulRun);
				sw.WriteLine("[{0}]  <{1}> KPI: {2}: {3}", DateTime.Now, Environment.TickCount, "Total report time", reportRunTime.Duration());
				sw.WriteLine("[{0}]  <{1}> KPI: Report log index: {2}", DateTime.Now, Environment.TickCount, _logfileIndex);
			}

			// The shared file is removed after each run so a stale log path is not picked up
			// later.
			if (File.Exists(sharedPathFile))
				File.Delete(sharedPathFile);

			return wasSuccessfulRun;
		}

		private CReportCriteriaCollection GetCustomCriteria()
		{
			CReportCriteriaCollection criteriaCollection = null;
			// Criteria load only when a path is set and the file exists; otherwise null goes to
			// the report host.
			if (_verificationProvider.Configuration.CriteriaPath.Length > 0
				&& File.Exists(_verificationProvider.Configuration.CriteriaPath))
				criteriaCollection = new CReportCriteriaCollection(_verificationProvider.Configuration.CriteriaPath);
			return criteriaCollection;
		}

		/// <summary>
		/// Collects "alias.field" variable expressions and reports every alias not matched by a
		/// table, subreport or known special name.
		/// </summary>
		private void ProcessReport(string filename)
		{
			// load the report we are going to run
			var report = ReportFile.LoadFile(filename);


			// a record of the fields (and their counts) used on the report that we will need to strip out
			var fields = new Dictionary<string, Dictionary<string, int>>();

			// a record of the sub-reports on this report
			var subReports = new List<string>();

			// search for fields used on the report
			foreach (IPage page in report.Pages.OfType<IPage>())
			{
				foreach (ISection section in page.Children.OfType<ISection>())
				{
					// look for fields in expressions within the sections
					// this includes query, variable, group expressions as well as sub reports
					foreach (IReportElement element in section.Children.OfType<IReportElement>())
					{
						if (element is SubReport)
						{
							// one of the sub reports on the report, add this to our list of sub reports
							if (!subReports.Contains(element.Name))
								subReports.Add(element.Name.ToUpperInvariant());
						}
						else
						{
							var variable = element as Variable;
							if (variable != null && variable.Expression.IndexOf(".") != -1)
							{
								// get the field name from the expression "alias.field"
								var alias = variable.Expression.Substring(0, variable.Expression.IndexOf("."));
								var field = variable.Expression.Substring(variable.Expression.IndexOf(".") + 1);

								// check if the expression is a one liner such as "zalias.znumeric0"
								if (variable.Expression.IndexOfAny(" +-/*()\"".ToCharArray()) == -1)
								{
									// add these to our lists of fields
									alias = alias.ToUpper();
									if (!fields.ContainsKey(alias))
										fields[alias] = new Dictionary<string, int>();

									if (!fields[alias].ContainsKey(field))
										fields[alias].Add(field, 0);

									fields[alias][field]++;
								}
							}
						}
					}
				}
			}


			RemoveValidTableReferences(filename, report, fields, subReports);

			// any remaining fields are ones not accomted for in our data object, report error
			if (fields.Count > 0)
			{
				foreach (var tableName in fields.Keys)
				{
					var strShortfilepath = filename.Replace(_verificationProvider.RootPath, "");
					_verificationProvider.AddFailureString(strShortfilepath + " references missing table " + tableName);
				}
			}
		}

		/// <summary>
		/// Splits the data object text on spaces and newlines and removes each word that matches an
		/// alias, upper-cased.
		/// </summary>
		private static void RemoveValidTableReferences(string filename, IReport pReport, Dictionary<string, Dictionary<string, int>> fields, List<string> subReports)
		{
			// work our way through the data object removing any known table names from the list of fields
			var t = pReport.DataObject;

			// items to be ignored - used for our join keywork support as well as comments
			var ignore = 0;

			while (true)
			{
				// find start of next item to process
				var pos = t.IndexOf(" ");
				var pos2 = t.IndexOf("\n");
				// A leading newline is dropped and the scan restarts, so blank lines add no empty
				// items.
				if (pos2 == 0)
				{
					t = t.Substring(1).Trim();
					continue;
				}

				// Whichever separator comes first ends the item, a space or a newline.
				if (pos2 != -1 && (pos == -1 || pos2 < pos))
					pos = pos2;

				// item we are currently processing
				string current;
				if (pos != -1)
				{
					current = t.Substring(0, pos);
					t = t.Substring(pos + 1).Trim();
				}
				else
				{
					current = t;
					t = "";
				}

				// strip off parenthesis that may get in the way
				current = current.Trim("()".ToCharArray());

				// if we are empty string we are done
				if (current == "")
					break;

				// should we be ignoring it?
				if (ignore != 0)
				{
					ignore--;
					continue;
				}

				// query keywork support
				if (current == "INNER" || current == "JOIN" || current == "STATIC")
					continue;

				// check for join keyword - we want to ignore the next 3 items (table, alias, keyword "on")
				if (current == "ON")
				{
					// After ON the next three items are skipped; each skipped item also counts as
					// one.
					ignore = 3;
					continue;
				}

				// we need to escape the table name if there are spaces in it
				var len = current.Length;
				// "[My Table]" becomes "My Table" so bracketed names still match.
				if (current[0] == '[' && current[len - 1] == ']')
					current = current.Substring(1, len - 2);

				// check if the field is a known table or sub report, this is not case dependant
				current = current.ToUpper();
				if (fields.ContainsKey(current))
					fields.Remove(current);
			}

			// get rid of known special tables that wont be on the database
			fields.Remove("CRITERIA");
			fields.Remove("VARIBLES");
			fields.Remove("REPORT");

			// get rid of sub report referenced
			foreach (var snd in subReports)
				fields.Remove(snd);

			// remove known error tables
			if (filename.Contains("BankReconciliation.report") || filename.Contains("BankReconciliationGrouped.report"))
				fields.Remove("BANKBALANCE");
			if (filename.Contains("PNL_DEPT_ABV.REPORT"))
				fields.Remove("CATEGORYDETAIL");
		}

		/// <summary>
		/// Returns false when only one file exists; when neither exists, results is left unchanged
		/// and true is returned.
		/// </summary>
		public static bool CompareReport(string benchmarkResultsFile, string runResultsFile, ref List<string> results)
		{
			var hasBothFiles = true;
			if (File.Exists(benchmarkResultsFile) && !File.Exists(runResultsFile))
			{
				results = new List<string>() { "Bench exists, but no new report for comparison" };
				hasBothFiles = false;
			}

			if (!File.Exists(benchmarkResultsFile) && File.Exists(runResultsFile))
			{
				results = new List<string>() { "New report exists, but no bench for comparison" };
				hasBothFiles = false;
			}

			if (File.Exists(benchmarkResultsFile) && File.Exists(runResultsFile))
			{
				var result = new CompareXMLFiles2(benchmarkResultsFile, runResultsFile);
				results = result.Compare();
			}
			return hasBothFiles;
		}
	}
}
