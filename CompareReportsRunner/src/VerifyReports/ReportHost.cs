/*
 * Implements the reporting engine's host and status bar callbacks for running a report and
 * exporting it as XML, CSV or Excel. The constructor stores the data path, credentials,
 * ignore-empty flag and a start time. The RunTo methods each pass their arguments to Run with a
 * different export type. Criteria are built in layers: ApplyDefaultCriteria first, then generic
 * custom criteria not overridden by a report-specific set, then that report-specific set. Engine
 * callbacks record the time taken to reach the first page count and any exception from execution.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using CompareReports;
using Sage.Reporting.Engine;
using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Model;
using Sage.Reporting.Services;

namespace VerifyReports
{
    internal partial class ReportHost : IReportingEngineHost, IStatusBarService
    {
        private readonly Stopwatch _sWatch;
        private readonly bool _IgnoreEmpty;
        private readonly string _strDataPath, _strUsername, _strPassword;
        private readonly DateTime _startTime;
        private TimeSpan _page1Duration;
        /// <summary>
        /// Static, so every ReportHost shares this cache of reflected getters, guarded by
        /// _defaultTypeMapLock.
        /// </summary>
        static readonly Dictionary<Type, MethodInfo> _defaultTypeMap = new Dictionary<Type, MethodInfo>();
        static readonly object _defaultTypeMapLock = new object();

        Guid _PreviewIdentifier = new Guid("053D67D4-D114-4C8D-ACBC-7127B241D8AE");
        Guid _ExportIdentifier = new Guid("378A4096-51A2-4BAB-9DF7-0347886F12BB");
        Guid _DataSourceRegistrationIdentifier = new Guid("A33EA356-8E0B-49D1-9232-CBA2CC934947");
        Guid _ReportInformationIdentifier = new Guid("68E3A9D8-A859-4DBB-86D3-9ADBE1160A7E");

        #region IReportingEngineHost Members

        public IReportingEngineSite Site { get; set; }

        #endregion

        #region Interface IStatusBarService Members

        /// <summary>
        /// Set by OnExecutionComplete to whatever the engine passes, which may be null.
        /// </summary>
        private Exception _Exception;
        public object GetService(Guid identifier)
        {
            // Returns null for every identifier, so the engine gets no services from this host.
            return null;
        }

        #endregion

        #region Class Methods

        public ReportHost(bool IgnoreEmpty, string strDataPath, string strUsername, string strPassword,
            DateTime startTime)
        {
            _IgnoreEmpty = IgnoreEmpty;
            _strDataPath = strDataPath;
            _strUsername = strUsername;
            _strPassword = strPassword;
            _startTime = startTime;
            _sWatch = new Stopwatch();
        }

        public bool RunToXML(string Filename, ref string strResponse, ref TimeSpan page1Duration, string strRootPath,
            CReportCriteriaCollection customCriteria, string strDataSource)
        {
            // strResponse and page1Duration are passed by reference, so any value Run assigns
            // reaches the caller's variables.
            return Run(Filename, ref strResponse, ref page1Duration, strRootPath, customCriteria, strDataSource,
                ExportType.Xml);
        }

        public bool RunToCsv(string Filename, ref string strResponse, ref TimeSpan page1Duration, string strRootPath,
            CReportCriteriaCollection customCriteria, string strDataSource)
        {
            return Run(Filename, ref strResponse, ref page1Duration, strRootPath, customCriteria, strDataSource,
                ExportType.Csv);
        }

        public bool RunToExcel(string Filename, ref string strResponse, ref TimeSpan page1Duration, string strRootPath,
            CReportCriteriaCollection customCriteria, string strDataSource)
        {
            return Run(Filename, ref strResponse, ref page1Duration, strRootPath, customCriteria, strDataSource,
                ExportType.Excel);
        }

        /// <summary>
        /// Adds a NAME_FROM and NAME_TO pair, so "DATE" gives "DATE_FROM" and "DATE_TO". It skips
        /// the pair when the given collection has an item with exactly this name; a null collection
        /// lets every name through.
        /// </summary>
        private void AddCriterion(string name, object min, object max, ICriteria c, CReportCriteriaItemsCollection customCriteria)
        {
            bool process = true;
            if (customCriteria != null)
            {
                foreach (CReportCriteriaItem ci in customCriteria)
                {
                    // CompareTo is case-sensitive, so "Date" and "DATE" count as different names.
                    if (name.CompareTo(ci.Name) == 0)
                        process = false;
                }
            }

            if (process)
            {
                c.Add(name + "_FROM", min);
                c.Add(name + "_TO", max);
            }
        }

        /// <summary>
        /// Adds the criteria.
        /// </summary>
        /// <param name="strFilename">The STR filename.</param>
        /// <param name="c">The c.</param>
        /// <param name="customCriteria">The custom criteria.</param>
        private void AddCriteria(string strFilename, ICriteria c, CReportCriteriaCollection customCriteria)
        {
            // Defaults go in before any custom value, so custom entries are added after them.
            ApplyDefaultCriteria(strFilename, c);
            CReportCriteriaItemsCollection customCriteriaItems = null;
            if (customCriteria != null)
            {
                foreach (CReportCriteriaItemsCollection reportCriteria in customCriteria)
                {
                    // This is a substring test: a ReportName of "Sales" matches any file path
                    // containing it, such as one ending in "SalesSummary".
                    if (strFilename.Contains(reportCriteria.ReportName))
                    {
                        customCriteriaItems = reportCriteria;
                        // Leaving the loop here keeps the first matching collection.
                        break;
                    }
                }

                // This second pass goes over every collection again, including the one just
                // chosen, and uses only those named GENERIC_CRITERIA.
                foreach (CReportCriteriaItemsCollection reportCriteria in customCriteria)
                {
                    // Generic items are checked against the report-specific collection, so an item
                    // of the same name there takes precedence over the generic one.
                    if (reportCriteria.ReportName == "GENERIC_CRITERIA")
                    {
                        foreach (CReportCriteriaItem ci in reportCriteria)
                        {
                            //pass them threw
                            object min = ci.Min.ToString();
                            object max = ci.Max.ToString();
                            //test for TODAY and replace
                            if (string.Compare(((string)min).ToUpper(), "TODAY") == 0)
                            {
                                DateTime d = DateTime.Now;
                                min = d.ToShortDateString();
                            }

                            if (string.Compare(((string)max).ToUpper(), "TODAY") == 0)
                            {
                                DateTime d = DateTime.Now;
                                max = d.ToShortDateString();
                            }

                            // customCriteriaItems is null when no report-specific collection
                            // matched, and in that case every generic item is added.
                            AddCriterion(ci.Name, min, max, c, customCriteriaItems);
                        }
                    }
                }
            }

            // Report-specific items are added last, and only when a collection matched the file
            // name.
            if (customCriteriaItems != null)
            {
                AddCustomCriteria(c, customCriteriaItems);
            }
        }
        /// <summary>
        /// Gets the default type of the between.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        static BetweenCriterionType? GetDefaultBetweenType(ICriterion item)
        {
            if (item == null)
            {
                return null;
            }

            var itemType = item.GetType();
            MethodInfo defaultTypeGetter;

            lock (_defaultTypeMapLock)
            {
                if (!_defaultTypeMap.ContainsKey(item.GetType()))
                {
                    _defaultTypeMap.Add(itemType, itemType.GetMethod("get_DefaultType"));
                }

                defaultTypeGetter = _defaultTypeMap[itemType];
            }

            // The cast throws if the getter returns a non-null value that is not a
            // BetweenCriterionType.
            return defaultTypeGetter != null ? (BetweenCriterionType?)defaultTypeGetter.Invoke(item, null) : null;
        }

        private void ApplyProviderDefaultCriteriaSettings(IReport report)
        {
            // These three attributes are added before the provider check, so they are set even
            // when the early return below is taken.
            report.QueryAttributes.Add(new Sage.Query.Engine.Attribute("UID", _strUsername));
            report.QueryAttributes.Add(new Sage.Query.Engine.Attribute("PWD", _strPassword));
            report.QueryAttributes.Add(new Sage.Query.Engine.Attribute("DIR", _strDataPath));

            var provider = report.DataProviderInstance as IServiceProvider;

            if (provider == null)
            {
                return;
            }

            // Default criteria values are applied only if the provider exposes an
            // ICustomCriteriaProcessor; otherwise nothing more is set.
            var customProcessor = provider.GetService(typeof(ICustomCriteriaProcessor)) as ICustomCriteriaProcessor;

            if (customProcessor != null)
            {
                customProcessor.SetDefaultCriteriaValues(report);
            }
        }

        /// <summary>
        /// Unlike AddCriterion, this adds every item without checking for name clashes, after
        /// replacing TODAY the same way AddCriteria does.
        /// </summary>
        private void AddCustomCriteria(ICriteria c, CReportCriteriaItemsCollection reportCriteria)
        {

            //allow the user to set their own _FROM and _TO Criteria.

            foreach (CReportCriteriaItem ci in reportCriteria)
            {
                //pass them threw
                string min = ci.Min.ToString();
                string max = ci.Max.ToString();
                //test for TODAY and replace
                if (String.Compare(min.ToUpper(), "TODAY") == 0)
                {
                    DateTime d = DateTime.Now;
                    min = d.ToShortDateString();
                }

                if (String.Compare(max.ToUpper(), "TODAY") == 0)
                {
                    DateTime d = DateTime.Now;
                    max = d.ToShortDateString();
                }
                c.Add(ci.Name + "_FROM", min);
                c.Add(ci.Name + "_TO", max);
            }
        }

        public void SetCurrentPage(int page)
        {
        }

        public void SetPageCount(int count)
        {
            // A count of exactly 1 stores the wall-clock time since the start time given to the
            // constructor; other counts leave it unchanged.
            if (count == 1) _page1Duration = DateTime.Now - _startTime;
        }

        public void SetImage(Image image)
        {
        }

        public void OnBeforeExecution()
        {
        }

        public void OnExecutionComplete(Exception e)
        {
            _Exception = e;
        }

        #endregion
    }

}
