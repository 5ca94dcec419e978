using System;
using System.Linq;
using CompareReports;
using Sage.Query.Engine.DataProvider.Odbc;
using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;

namespace VerifyReports
{
    internal partial class ReportHost
    {
        /// <summary>
        /// Runs one report through the engine and exports what it renders beside it, as
        /// "&lt;report&gt;.results.xml" (or .csv / .xls), with the provider's default criteria,
        /// the criteria file's ranges and the credentials as query attributes. A report whose data
        /// source is not registered reads through ODBC from the given DSN. Returns false, with the
        /// reason in strResponse, where the run failed or (unless empty reports are ignored) read
        /// no rows; strResponse otherwise names the report.
        /// </summary>
        public bool Run(string Filename, ref string strResponse, ref TimeSpan page1Duration, string strRootPath,
            CReportCriteriaCollection customCriteria, string strDataSource, ExportType exportType)
        {
            string strShortName = Filename.Replace(strRootPath, string.Empty);
            _Exception = null;
            _page1Duration = TimeSpan.Zero;

            try
            {
                Site = new ReportingEngine().CreateInstance(this);

                IReport report = ReportFile.LoadFile(Filename);
                RegisterDataSource(report.DataProvider, strDataSource);
                ApplyProviderDefaultCriteriaSettings(report);
                AddCriteria(Filename, report.Criteria, customCriteria);

                IExportService export = (IExportService)Site.GetService(ServiceIdentifiers.Export);
                export.Export(report, exportType, GetResultsFilename(Filename, exportType));
            }
            catch (Exception e)
            {
                // The engine has told OnExecutionComplete where the run itself failed.
                if (_Exception == null)
                {
                    _Exception = e;
                }
            }

            page1Duration = _page1Duration;

            if (_Exception != null)
            {
                strResponse = strShortName + ": " + _Exception.Message;
                return false;
            }

            // No first page means the report read no rows.
            if (!_IgnoreEmpty && _page1Duration == TimeSpan.Zero)
            {
                strResponse = strShortName + ": the report is empty";
                return false;
            }

            strResponse = strShortName;
            return true;
        }

        /// <summary>
        /// Gives each criterion the report leaves without a value its default value, as a range of
        /// the criterion's default type where it has one.
        /// </summary>
        private void ApplyDefaultCriteria(string strFilename, ICriteria c)
        {
            foreach (ICriterion item in c)
            {
                if (item.State == CriterionState.Value || item.DefaultValue == null)
                {
                    continue;
                }

                BetweenCriterionType? defaultType = GetDefaultBetweenType(item);
                var typeProperty = item.DefaultValue.GetType().GetProperty("Type");
                if (defaultType.HasValue && typeProperty != null && typeProperty.PropertyType == typeof(BetweenCriterionType))
                {
                    typeProperty.SetValue(item.DefaultValue, defaultType.Value, null);
                }

                item.Value = item.DefaultValue;
                item.State = CriterionState.Value;
            }
        }

        private void RegisterDataSource(string strDataProvider, string strDataSource)
        {
            if (string.IsNullOrEmpty(strDataProvider))
            {
                return;
            }

            var registration = (IDataSourceRegistrationService)Site.GetService(ServiceIdentifiers.DataSourceRegistration);
            if (!registration.RegisteredNames.Contains(strDataProvider, StringComparer.OrdinalIgnoreCase))
            {
                registration.Register(strDataProvider, typeof(OdbcDataProvider).AssemblyQualifiedName, null, "DSN=" + strDataSource);
            }
        }

        private static string GetResultsFilename(string strFilename, ExportType exportType)
        {
            switch (exportType)
            {
                case ExportType.Csv:
                    return strFilename + ".results.csv";
                case ExportType.Excel:
                    return strFilename + ".results.xls";
                default:
                    return strFilename + ".results.xml";
            }
        }
    }
}
