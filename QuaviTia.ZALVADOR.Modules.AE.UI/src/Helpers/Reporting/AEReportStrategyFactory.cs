/*
 * Maps report names to the AE module's report strategies. The name-to-strategy table is built on
 * first lookup and then kept, so a given name always returns the same strategy instance. The
 * strategies that need it share the IAppServiceAE passed to the constructor.
 */
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using AE.HillValley.Reporting;
using Common.UI.Reporting;
using DataServices.UI.Reporting;
using AE.UIHelpers;
using AE.UI.Reporting;

namespace AE.UI.Helpers.Reporting
{
    public class AEReportStrategyFactory : IReportStrategyFactory
    {
        private readonly IAppServiceAE _aeService;
        private Dictionary<string, IReportStrategy> _strategyRepository;
        public AEReportStrategyFactory(IAppServiceAE aeService)
        {
            _aeService = aeService;
        }

        private Dictionary<string, IReportStrategy> Strategies
        {
            get
            {

                // The table is created lazily, so strategies receive the AE service only when a
                // report is first requested.
                if (_strategyRepository == null)
                {
                    _strategyRepository = new Dictionary<string, IReportStrategy> {
                        {"assessment.report", new AssessmentReportStrategy(_aeService)},
                        {"settings.report", new SettingsReportStrategy(_aeService)},
                        {OptInReportStrategy.REPORT_NAME, new OptInReportStrategy()},
                        {OptOutReportStrategy.REPORT_NAME, new OptOutReportStrategy()},
                        {PostponementReportStrategy.REPORT_NAME, new PostponementReportStrategy()},
                        {"tprguidance.report", new TPRGuidanceStrategy()},
                        {"AEOrganiseDataSummary.batchreport", new AeOrganiseDataSummaryReportStrategy()},
                        {"PDXImportHistory.report", new ImportHistoryReportStrategy()},
                        {"PDXExportHistory.report", new ExportHistoryReportStrategy()},
                        {"exclusions.report", new ExclusionsReportStrategy(_aeService)}
                    };
                }
                return _strategyRepository;
            }            
        }

        /// <summary>
        /// Lookup is exact and case-sensitive: "Assessment.report" does not find
        /// "assessment.report". An unknown name returns null, so callers must check the result, and
        /// a null name makes ContainsKey throw.
        /// </summary>
        public IReportStrategy GetReportStrategy(string reportName)
        {
            if (Strategies.ContainsKey(reportName)){
                return Strategies[reportName];
            }

            return null;
        }
    }
}
