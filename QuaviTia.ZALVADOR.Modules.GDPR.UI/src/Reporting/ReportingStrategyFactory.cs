/*
 * Looks up report strategies by report name. The dictionary is built on first use with the ad hoc
 * and data check strategies, keyed by their REPORT_NAME values.
 */
using System.Collections.Generic;
using Common.UI.Reporting;

namespace GDPR.UI.Reporting
{
    public class ReportingStrategyFactory:IReportStrategyFactory
    {
        public IReportStrategy GetReportStrategy(string reportName)
        {
            // The match is exact and case-sensitive: "PDMT\DataCheck.report" is found,
            // "pdmt\datacheck.report" returns null, and a null name throws.
            return Strategies.ContainsKey(reportName) ? Strategies[reportName] : null;
        }

        private Dictionary<string, IReportStrategy> Strategies
        {
            get
            {
                // Built once and then reused, so each report name always maps to the same strategy
                // instance.
                if (_strategyRepository == null)
                {
					_strategyRepository = new Dictionary<string, IReportStrategy>();
					_strategyRepository.Add(AdHocRequestReportStrategy.REPORT_NAME, new AdHocRequestReportStrategy());
					_strategyRepository.Add(DataCheckReportStrategy.REPORT_NAME, new DataCheckReportStrategy());
				}
                return _strategyRepository;
            }
        }

        private Dictionary<string, IReportStrategy> _strategyRepository;
    }
}
