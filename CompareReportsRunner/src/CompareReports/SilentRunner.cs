/*
 * Runs report verification and an optional benchmark comparison from the command line. Run calls
 * CheckCommandArgs, which removes the /u and /p pairs, reads the remaining arguments by position,
 * and passes them to AreAllDetailsAvailable to reject any missing required value. If the root and
 * data folders exist, Run loads configuration, passes this object to VerifyUtils as its details
 * provider and keeps the results file path that ProcessThread returns. When a benchmark path was
 * given, RunComparison checks each report's results against its benchmark and appends a Comparison
 * summary, with elapsed-time differences, to that same results file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace CompareReports
{
    /// <summary>
    /// Command-line runner: it verifies every report, then optionally compares the results with
    /// benchmarks. The title, elapsed-time and current-report setters discard their values because
    /// there is no UI to update.
    /// </summary>
    public class SilentRunner : IVerificationDetailsProvider
    {
        /// <summary>
        /// Set from the first positional argument. RunComparison strips it from report paths, and
        /// GetTimeComparisonText looks for CompareReports.xml in this folder.
        /// </summary>
        private string _strRootPath = string.Empty;
        /// <summary>
        /// Set from the optional fifth positional argument. GetTimeComparisonText also reads the
        /// benchmark CompareReports.xml from here.
        /// </summary>
        private string _strBenchPath = string.Empty;
        private string _strDataSource = string.Empty;
        private string _strDataPath = string.Empty;
        private string _strCriteriaPath = string.Empty;
        /// <summary>
        /// Used unless /u is given.
        /// </summary>
        private string _strUser = "MANAGER";
        /// <summary>
        /// Stays empty unless /p is given.
        /// </summary>
        private string _strPassword = string.Empty;
        /// <summary>
        /// Holds the file path that ProcessThread returned until RunComparison appends its summary
        /// and clears it. While it is empty, RunComparison writes no summary.
        /// </summary>
        private string _strVerifyReportPath = string.Empty;
        private bool _bCancelled;
        private int _iProgressMax;
        private int _iProgressCurrent;
        private ArrayList _strSuccessArray = new();
        /// <summary>
        /// Failure messages in arrival order, written out later by AttachResultsToXMLDoc.
        /// </summary>
        private ArrayList _strFailureArray = new();
        private int _iSuccessCount;
        private int _iFailureCount;
        private bool _bSilentProgress;
        /// <summary>
        /// Stays null until Run has accepted the arguments and found both folders. Configuration
        /// returns null before that.
        /// </summary>
        private CompareReports.Configuration.Config _config;

        public string RootPath
        {
            get => _strRootPath;
            set => _strRootPath = value;
        }

        public string BenchmarkPath
        {
            get => _strBenchPath;
            set => _strBenchPath = value;
        }

        public string DataSource => _strDataSource;

        public string DataPath
        {
            get => _strDataPath;
            set => _strDataPath = value;
        }

        public string Username => _strUser;

        public string Password => _strPassword;

        public CompareReports.Configuration.Config Configuration => _config;

        public bool Cancelled
        {
            get => _bCancelled;
            set => _bCancelled = value;
        }

        public int ProgressMax
        {
            get => _iProgressMax;
            set => _iProgressMax = value;
        }

        public int ProgressCurrent
        {
            set => _iProgressCurrent = value;
        }

        public string TitleText
        {
            set
            {
                _ = value;
            }
        }

        public string TimeElapsed
        {
            set
            {
                _ = value;
            }
        }

        public string CurrentReport
        {
            set
            {
                _ = value;
            }
        }

        public void AddSuccessString(string strValue)
        {
            // Counts are printed in the summary after verification.
            _iSuccessCount++;
            OutputToConsole(strValue);

            _strSuccessArray.Add(strValue);
        }

        /// <summary>
        /// Works like AddSuccessString: it counts and prints the message and keeps it for
        /// AttachResultsToXMLDoc.
        /// </summary>
        public void AddFailureString(string strValue)
        {
            _iFailureCount++;
            OutputToConsole(strValue);

            _strFailureArray.Add(strValue);
        }

        private bool CheckCommandArgs(string[] raw_args)
        {
            // The flags are pulled out first so the remaining arguments can be read by position,
            // whatever order the flags came in.
            IList<string> args = new List<string>(raw_args);

            // First work out any user and password options, then remove them from the array.
            int iIndex = args.IndexOf("/u");

            // IndexOf finds only the first /u, so a repeated /u and its value stay in the list and
            // are then read as positional arguments.
            if (iIndex >= 0)
            {
                if (iIndex < args.Count - 1)
                {
                    _strUser = args[iIndex + 1];
                    // Removing twice at the same index drops the flag and then the value that slid
                    // into its place.
                    args.RemoveAt(iIndex);
                    args.RemoveAt(iIndex);
                }
                else
                {
                    // expected value after /u flag but there is none
                    OutputExpectedCommandLine();
                    return false;
                }
            }

            // /p is looked up after the /u pair is removed. For example,
            // ["/u","bob","/p","x","C:\R"] becomes ["/p","x","C:\R"], /p is found at 0, and only
            // ["C:\R"] is left.
            int iIndex2 = args.IndexOf("/p");

            if (iIndex2 >= 0)
            {
                if (iIndex2 < args.Count - 1)
                {
                    _strPassword = args[iIndex2 + 1];
                    args.RemoveAt(iIndex2);
                    args.RemoveAt(iIndex2);
                }
                else
                {
                    // expected value after /p flag but there is none
                    OutputExpectedCommandLine();
                    return false;
                }
            }

            // After flag removal the slots are 0 root, 1 data, 2 criteria, 3 DSN and 4 benchmark.
            // Any arguments past the fifth are ignored.
            if (args.Count > 0 && args[0] != null)
            {
                // Help is only checked in the first positional slot, after /u and /p are removed.
                if (args[0] == "?" || args[0].ToLower() == "help" || args[0].ToLower() == "h")
                {
                    OutputExpectedCommandLine();
                    return false;
                }

                _strRootPath = args[0];
            }

            if (args.Count > 1 && args[1] != null)
            {
                _strDataPath = args[1];
            }

            if (args.Count > 2 && args[2] != null)
            {
                _strCriteriaPath = args[2];
            }

            if (args.Count > 3 && args[3] != null)
            {
                _strDataSource = args[3];
            }

            if (args.Count > 4 && args[4] != null)
            {
                // The benchmark path is optional. Leaving it empty skips the comparison step in
                // Run.
                _strBenchPath = args[4];
            }

            // Required values are checked only after every slot is read, so a short argument list
            // is rejected with the name of the first missing value.
            return AreAllDetailsAvailable();
        }

        /// <summary>
        /// Writes with Console.WriteLine directly rather than OutputToConsole, so usage text is
        /// printed whatever _bSilentProgress holds.
        /// </summary>
        private void OutputExpectedCommandLine()
        {
            System.Console.WriteLine("");
            System.Console.WriteLine("Runs Sage 50 report verification and optional comparison.");
            System.Console.WriteLine("");
            System.Console.WriteLine("CompareReports ReportPath DataPath CriteriaFilePath DSN [BenchmarkPath]");
            System.Console.WriteLine("");
            System.Console.WriteLine("  ReportPath         The path to the folder containing the reports");
            System.Console.WriteLine("  DataPath           The path to the data to run the reports against");
            System.Console.WriteLine("  CriteriaFilePath   The path to the criteria XML file");
            System.Console.WriteLine("  DSN                The DSN of the ODBC driver to use");
            System.Console.WriteLine("  [BenchmarkPath]    Optional. Runs compare using the specified benchmarks in the specified folder.");
            System.Console.WriteLine("  [/u Username]      Optional. Username to use to connect to the dataset. Default is MANAGER.");
            System.Console.WriteLine("  [/p Password]      Optional. Password to use to connect to the dataset. Default is no password.");
            System.Console.WriteLine("");
            System.Console.WriteLine("Running CompareReports without arguments will start the GUI version.");
            System.Console.WriteLine("");
        }

        /// <summary>
        /// Returns false on bad arguments or missing directories too, so false alone doesn't mean
        /// every comparison passed.
        /// </summary>
        public bool Run(string[] args)
        {
            // Holds RunComparison's result. It stays false when comparison is skipped for lack of
            // a benchmark path, as well as on rejected arguments or missing folders.
            bool blImplementationsFailed = false;
            string strSuccessFailure = string.Empty;

            if (CheckCommandArgs(args))
            {
                // Only the root and data folders are checked here. The criteria file, DSN and
                // benchmark folder are not checked before verification starts.
                if (Directory.Exists(_strRootPath) && Directory.Exists(_strDataPath))
                {
                    // Configuration is loaded only after validation, so an early return leaves
                    // Configuration null.
                    _config = new CompareReports.Configuration.Config();
                    _config.Load();

                    // The copy folder is created up front when CopyResults is on, so later copies
                    // don't need to create it.
                    if (_config.CopyResults && !Directory.Exists(_config.CopyPath))
                    {
                        Directory.CreateDirectory(_config.CopyPath);
                    }

                    if (_strCriteriaPath.Length != 0)
                    {
                        // A command-line criteria path overrides the one loaded from
                        // configuration.
                        _config.CriteriaPath = _strCriteriaPath;
                    }

                    OutputToConsole(string.Empty);
                    OutputToConsole("Starting Report Verification for " + _strRootPath);
                    OutputToConsole("*****************************************************************************");
                    // The counts printed after this only change through AddSuccessString and
                    // AddFailureString, which this object exposes to VerifyUtils as its provider.
                    VerifyUtils vu = new(this);
                    // The verification results file path is kept so RunComparison can append its
                    // summary to the same file.
                    _strVerifyReportPath = vu.ProcessThread();

                    OutputToConsole(string.Empty);
                    strSuccessFailure = string.Format("Success: {0}    Failure: {1}", _iSuccessCount, _iFailureCount);
                    OutputToConsole(strSuccessFailure);

                    if (_strBenchPath.Length > 0)
                    {
                        OutputToConsole(string.Empty);
                        OutputToConsole("Starting Report Comparison between " + _strRootPath + " and " + _strBenchPath);
                        OutputToConsole("*****************************************************************************");
                        // The same VerifyUtils instance is passed on, so RunComparison lists
                        // reports with its AddReports.
                        blImplementationsFailed = RunComparison(vu, _strRootPath, _strBenchPath);
                    }
                    else
                    {
                        OutputToConsole(string.Empty);
                        OutputToConsole("No Benchmark path given - Skipping comparison");
                        OutputToConsole("*****************************************************************************");
                    }
                }
                else
                {
                    // The same message is printed whether the root folder or the data folder is
                    // missing.
                    OutputToConsole("not a valid directory");
                }
            }

            return blImplementationsFailed;
        }

        private bool AreAllDetailsAvailable()
        {
            var bReturn = true;
            string strFailureOutput = string.Empty;

            // Checks stop at the first missing value, so only one problem is reported per run.
            if (_strRootPath.Length == 0)
            {
                strFailureOutput = "Root path not provided";
                bReturn = false;
            }

            if (bReturn && _strDataPath.Length == 0)
            {
                strFailureOutput = "Data path not provided";
                bReturn = false;
            }

            if (bReturn && _strCriteriaPath.Length == 0)
            {
                strFailureOutput = "Report criteria file not provided";
                bReturn = false;
            }

            if (bReturn && _strDataSource.Length == 0)
            {
                strFailureOutput = "Data Source (ODBC DSN) not provided";
                bReturn = false;
            }

            if (!bReturn)
            {
                // The specific missing value is printed before the usage text, so the user sees
                // both.
                System.Console.WriteLine("Invalid Command Line: " + strFailureOutput);
                System.Console.WriteLine("");
                OutputExpectedCommandLine();
            }

            return bReturn;
        }

        /// <summary>
        /// For callers that only need the pass or fail result. The failure list is created here and
        /// then discarded.
        /// </summary>
        public bool RunComparison(VerifyUtils vu, string rootPath, string benchPath)
        {
            List<string> failures = new();
            return RunComparison(vu, rootPath, benchPath, ref failures);
        }

        /// <summary>
        /// Fills failures with the first difference from each failing report, and returns false if
        /// any report failed. A report that couldn't be compared only counts as unknown.
        /// </summary>
        public bool RunComparison(VerifyUtils vu, string rootPath, string benchPath, ref List<string> failures)
        {
            // Reports are listed from rootPath only. Each benchmark is found from its report's
            // path, so a benchmark with no matching report is never looked at.
            IList<string> reports = vu.AddReports(rootPath);
            int ComparisonTotal = 0;
            int ComparisonSuccess = 0;
            bool ComparisonResult = true;
            failures.Clear();
            List<string> unknowns = new();
            string strOutput = string.Empty;
            foreach (string report in reports)
            {
                ComparisonTotal++;
                // Relies on the report path containing rootPath, so the benchmark has the same
                // relative location under benchPath.
                string bench = report.Replace(rootPath, benchPath);
                List<string> returnedFailures = null;
                // Names are built by suffix. Report "C:\R\a.rpt" with rootPath "C:\R" and
                // benchPath "C:\B" gives benchmark results "C:\B\a.rpt.bench.results.xml" and new
                // results "C:\R\a.rpt.results.xml".
                var newResults = bench + ".bench.results.xml";
                var output = report + ".results.xml";
                // returnedFailures starts as null, so a null after this call can be read below as
                // a pair that couldn't be compared, separate from an empty list.
                bool result = VerifyUtils.CompareReport(newResults, output, ref returnedFailures);
                // Once false, the result stays false for the rest of the loop.
                if (ComparisonResult)
                {
                    ComparisonResult = result;
                }

                if (returnedFailures == null)
                {
                    // This strips the field _strRootPath, whereas the console lines strip the
                    // rootPath parameter. The two differ when a caller passes another root.
                    unknowns.Add(report.Replace(_strRootPath, string.Empty));
                    OutputToConsole("******************************************************");
                    OutputToConsole("Unable to compare: " + report.Replace(rootPath, string.Empty));
                    OutputToConsole("******************************************************");
                }
                else if (returnedFailures.Count == 0)
                {
                    // Only reports with an empty failure list count as successes. Unknowns count
                    // toward the total but not toward success or failure.
                    ComparisonSuccess++;
                    OutputToConsole("No differences");
                }
                else
                {
                    // Set to false even if CompareReport returned true, because any listed
                    // difference counts as a failure.
                    ComparisonResult = false;
                    strOutput = string.Format("{0}: {1}", report.Replace(rootPath, string.Empty), returnedFailures[0]);
                    failures.Add(strOutput);
                    OutputToConsole("******************************************************");
                    OutputToConsole("ERROR in report: " + report.Replace(rootPath, string.Empty));
                    // Every difference for the report goes to the console, while failures keeps
                    // only the first one.
                    foreach (string returnedFailure in returnedFailures)
                    {
                        OutputToConsole(returnedFailure);
                    }

                    OutputToConsole("******************************************************");
                }
            }

            // Output Results to the output file
            if (_strVerifyReportPath.Length > 0)
            {
                // Nothing is written unless Run recorded a results path first. A direct call to
                // RunComparison without an earlier Run only prints to the console.
                XmlDocument doc = new();

                // The whole results file is loaded so the Comparison element can be added under
                // its root and the file saved back in place.
                doc.Load(_strVerifyReportPath);

                XmlNode rootNode = doc.DocumentElement;
                if (rootNode != null)
                {
                    XmlElement compareNode = doc.CreateElement(string.Empty, "Comparison", string.Empty);
                    rootNode.AppendChild(compareNode);

                    // Total
                    XmlElement element = doc.CreateElement(string.Empty, "Total", string.Empty);
                    element.AppendChild(doc.CreateTextNode(ComparisonTotal.ToString()));
                    compareNode.AppendChild(element);

                    // Success
                    element = doc.CreateElement(string.Empty, "Success", string.Empty);
                    element.AppendChild(doc.CreateTextNode(ComparisonSuccess.ToString()));
                    compareNode.AppendChild(element);

                    // Failure
                    element = doc.CreateElement(string.Empty, "Failure", string.Empty);
                    // This is the number of failing reports, one entry each, not the total number
                    // of differences.
                    element.AppendChild(doc.CreateTextNode(failures.Count.ToString()));
                    compareNode.AppendChild(element);

                    // Unknown
                    element = doc.CreateElement(string.Empty, "Unknown", string.Empty);
                    element.AppendChild(doc.CreateTextNode(unknowns.Count.ToString()));
                    compareNode.AppendChild(element);

                    // Elapsed Time
                    double dfPercentage = 0;
                    // GetTimeComparisonText sets dfPercentage by reference. When the times are
                    // unavailable it stays 0 and the returned text is empty.
                    var time = GetTimeComparisonText(ref dfPercentage);
                    element = doc.CreateElement(string.Empty, "ElapsedTimeDifference", string.Empty);
                    element.AppendChild(doc.CreateTextNode(time));
                    compareNode.AppendChild(element);

                    element = doc.CreateElement(string.Empty, "ElapsedTimePercentageDifference", string.Empty);
                    // Format "f" gives two decimals in the current culture, so 25 is written as
                    // "25.00".
                    element.AppendChild(doc.CreateTextNode(dfPercentage.ToString("f")));
                    compareNode.AppendChild(element);

                    XmlElement comparisonNode = null;
                    string strFailure = string.Empty;
                    for (int i = 0; i < failures.Count; i++)
                    {
                        // A new ComparisonFailures wrapper is created on every pass, so three
                        // failures give three wrappers with one ComparisonFailure each.
                        element = doc.CreateElement(string.Empty, "ComparisonFailures", string.Empty);
                        compareNode.AppendChild(element);

                        comparisonNode = doc.CreateElement(string.Empty, "ComparisonFailure", string.Empty);
                        strFailure = failures[i];
                        // Each entry is cut to 250 characters to keep the results file readable.
                        if (strFailure.Length > 250)
                        {
                            strFailure = strFailure.Substring(0, 250);
                        }

                        comparisonNode.AppendChild(doc.CreateTextNode(strFailure));
                        element.AppendChild(comparisonNode);
                    }

                    for (int i = 0; i < unknowns.Count; i++)
                    {
                        // Unknowns follow the same layout: one ComparisonUnknowns wrapper per
                        // entry, cut to 250 characters.
                        element = doc.CreateElement(string.Empty, "ComparisonUnknowns", string.Empty);
                        compareNode.AppendChild(element);

                        comparisonNode = doc.CreateElement(string.Empty, "ComparisonUnknown", string.Empty);
                        strFailure = unknowns[i];
                        if (strFailure.Length > 250)
                        {
                            strFailure = strFailure.Substring(0, 250);
                        }

                        comparisonNode.AppendChild(doc.CreateTextNode(strFailure));
                        element.AppendChild(comparisonNode);
                    }
                }

                if (File.Exists(_strVerifyReportPath))
                {
                    // The read-only attribute is cleared so Save can overwrite the file even if it
                    // was marked read-only.
                    File.SetAttributes(_strVerifyReportPath, FileAttributes.Normal);
                }

                doc.Save(_strVerifyReportPath);
                // Cleared so a second comparison doesn't append another summary to the same file.
                _strVerifyReportPath = string.Empty;
            }

            return ComparisonResult;
        }

        /// <summary>
        /// Returns empty text and leaves the percentage at 0 unless both the new run and the
        /// benchmark folder hold exactly one CompareReports.xml with an ElapsedTime.
        /// </summary>
        private string GetTimeComparisonText(ref double dfPercentage)
        {
            string strElapsedTime = string.Empty;
            string strNewElapsedTime = string.Empty;
            string strReturn = string.Empty;
            bool blTimesFound = true;

            // If the root folder is missing, blTimesFound stays true but the new time stays empty,
            // so the length check below still returns empty text.
            if (Directory.Exists(_strRootPath))
            {
                List<string> files = new(Directory.GetFiles(_strRootPath, "CompareReports.xml"));

                blTimesFound = GetElapsedTime(files, ref strNewElapsedTime);
            }

            // The benchmark folder is read only if a time was found for the new run.
            if (blTimesFound && Directory.Exists(_strBenchPath))
            {
                List<string> files = new(Directory.GetFiles(_strBenchPath, "CompareReports.xml"));

                blTimesFound = GetElapsedTime(files, ref strElapsedTime);
            }

            if (blTimesFound && strElapsedTime.Length > 0 && strNewElapsedTime.Length > 0)
            {
                // The benchmark time is passed first, so the percentage is measured against the
                // benchmark duration.
                strReturn = GetElapsedTimeDifference(strElapsedTime, strNewElapsedTime, ref dfPercentage);
            }

            return strReturn;
        }

        private string GetElapsedTimeDifference(string strBenchTime, string strNewTime, ref double dfPercentage)
        {
            int iHourBench = 0;
            int iHourNew = 0;
            int iMinBench = 0;
            int iMinNew = 0;
            int iSecBench = 0;
            int iSecNew = 0;
            var strOutput = string.Empty;

            // Expects "hh:mm:ss". For example, bench "00:10:00" and new "00:12:30" give "00:02:30"
            // and 25%. A bench time of zero divides by zero, giving infinity or NaN rather than an
            // exception.
            iHourBench = System.Convert.ToInt32(strBenchTime.Substring(0, 2));
            iMinBench = System.Convert.ToInt32(strBenchTime.Substring(3, 2));
            iSecBench = System.Convert.ToInt32(strBenchTime.Substring(6, 2));

            iHourNew = System.Convert.ToInt32(strNewTime.Substring(0, 2));
            iMinNew = System.Convert.ToInt32(strNewTime.Substring(3, 2));
            iSecNew = System.Convert.ToInt32(strNewTime.Substring(6, 2));

            // Both times become TimeSpans, so the subtraction below handles carries across minutes
            // and hours.
            TimeSpan basetime = new(iHourBench, iMinBench, iSecBench);
            TimeSpan newtime = new(iHourNew, iMinNew, iSecNew);
            // The result is negative when the new run was faster. The text keeps the sign, but the
            // percentage uses absolute ticks, so "-00:02:30" pairs with a positive 25.
            TimeSpan diffTime = newtime - basetime;

            double dfDiff = System.Math.Abs(diffTime.Ticks);
            double dfBase = System.Math.Abs(basetime.Ticks);

            dfPercentage = ((dfDiff / dfBase) * 100);

            // TimeSpan.ToString gives [-][d.]hh:mm:ss, so 150 seconds becomes "00:02:30".
            strOutput = diffTime.ToString();

            return strOutput;
        }

        private bool GetElapsedTime(List<string> files, ref string strRet)
        {
            strRet = string.Empty;
            bool blFound = false;
            // Zero files or several files are both treated as not found.
            if (files.Count == 1)
            {
                XmlTextReader reader = new(files[0]);
                // With no resolver, a DTD or other external resource named in the file is not
                // fetched while reading.
                reader.XmlResolver = null;

                // Reads to the end of the file rather than stopping at the first ElapsedTime.
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.LocalName.Equals("ElapsedTime"))
                        {
                            blFound = true;
                            // If several ElapsedTime elements exist, the last one wins.
                            strRet = reader.ReadString();
                        }
                    }
                }

                if (reader != null)
                {
                    reader.Close();
                }
            }

            return blFound;
        }

        /// <summary>
        /// Every console message in this class passes through here except the usage text and the
        /// invalid-argument message.
        /// </summary>
        private void OutputToConsole(string strText)
        {
            if (this._bSilentProgress == false)
            {
                System.Console.WriteLine(strText);
            }
        }

        /// <summary>
        /// Adds one VerificationFailures element under resultsElement, created on the first
        /// failure, so nothing is added when there are none. Success messages are not written.
        /// </summary>
        public void AttachResultsToXMLDoc(ref XmlDocument outputDoc, ref XmlElement resultsElement)
        {
            if (outputDoc != null && resultsElement != null)
            {
                XmlElement failureElem = null;
                XmlElement failureText = null;

                for (int i = 0; i < _strFailureArray.Count; i++)
                {
                    if (failureElem == null)
                    {
                        failureElem = outputDoc.CreateElement(string.Empty, "VerificationFailures", string.Empty);
                        resultsElement.AppendChild(failureElem);
                    }

                    failureText = outputDoc.CreateElement(string.Empty, "VerificationFailure", string.Empty);
                    failureText.AppendChild(outputDoc.CreateTextNode(_strFailureArray[i].ToString()));
                    failureElem.AppendChild(failureText);
                }
            }
        }
    }
}
