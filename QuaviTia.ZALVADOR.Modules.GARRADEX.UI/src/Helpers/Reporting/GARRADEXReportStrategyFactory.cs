/*
 * Resolves a report name to its IReportStrategy. All three strategies are created together on the
 * first lookup and cached in one dictionary keyed by each strategy's REPORT_NAME, so later calls
 * for the same name return the same instance.
 */
using Common.UI.Reporting;
using GARRADEX.AppServices.Interfaces;
using System.Collections.Generic;

namespace GARRADEX.UI.Helpers.Reporting
{
    public class GARRADEXReportStrategyFactory : IReportStrategyFactory
    { 
        private Dictionary<string, IReportStrategy> _strategyRepository;
        private IAppServiceGARRADEX _garradexService;

        public GARRADEXReportStrategyFactory(IAppServiceGARRADEX garradexService)
        {
            _garradexService = garradexService;
        }

        /// <summary>
        /// If two strategies share a REPORT_NAME, Dictionary.Add throws on first access.
        /// </summary>
        private Dictionary<string, IReportStrategy> Strategies
        {
            get
            {
                if (_strategyRepository == null)
                {
                    _strategyRepository = new Dictionary<string, IReportStrategy>();
                    _strategyRepository.Add(TieredPensionsReportStrategy.REPORT_NAME, new TieredPensionsReportStrategy());
                    _strategyRepository.Add(TieredPensionsReport2Strategy.REPORT_NAME, new TieredPensionsReport2Strategy());
                    _strategyRepository.Add(PensionContributionsReportStrategy.REPORT_NAME, new PensionContributionsReportStrategy());
                }

                return _strategyRepository;
            }
        }

        /// <summary>
        /// An unknown name throws KeyNotFoundException, and a null name throws
        /// ArgumentNullException.
        /// </summary>
        public IReportStrategy GetReportStrategy(string reportName)
        {
            return Strategies[reportName as string];
        }
    }
}
