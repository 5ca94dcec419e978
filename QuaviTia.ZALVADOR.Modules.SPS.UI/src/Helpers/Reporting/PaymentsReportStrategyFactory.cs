/*
 * Looks up the report strategy registered under a report name. It builds one instance of each of
 * the five strategies on first use and reuses them for later lookups.
 */
using System.Collections.Generic;
using Common.UI.Reporting;

namespace SPS.UI.Helpers.Reporting
{
    public class PaymentsReportStrategyFactory : IReportStrategyFactory
    {
        private Dictionary<string, IReportStrategy> _strategyRepository;

        private Dictionary<string, IReportStrategy> Strategies
        {
            get
            {
                // Keys are the REPORT_NAME constants, so a caller must pass one of those exact
                // strings; matching is case-sensitive under the default comparer.
                if (_strategyRepository == null)
                    _strategyRepository = new Dictionary<string, IReportStrategy>
                    {
                        {PayeeListReportStrategy.REPORT_NAME, new PayeeListReportStrategy()},
                        {PaymentsToMakeReportStrategy.REPORT_NAME, new PaymentsToMakeReportStrategy()},
                        {IssuesToResolveReportStrategy.REPORT_NAME, new IssuesToResolveReportStrategy()},
                        {PaymentsByBatchReportStrategy.REPORT_NAME, new PaymentsByBatchReportStrategy()},
                        {PaymentsByPayeeReportStrategy.REPORT_NAME, new PaymentsByPayeeReportStrategy()}
                    };

                return _strategyRepository;
            }
        }

        public IReportStrategy GetReportStrategy(string reportName)
        {
            // An unregistered name makes the dictionary indexer throw KeyNotFoundException, and a
            // null name throws ArgumentNullException.
            return Strategies[reportName];
        }
    }
}
