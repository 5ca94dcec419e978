/*
 * Records per data folder which pension schemes are marked to close and whether the close step is
 * bypassed, using a log manager. Every log operation goes through ReadLog, which points the
 * manager at the folder before reading. Writes reuse the log object just read, so fields that are
 * not touched survive. SetupStatus returns both flags to callers.
 */
namespace GARRADEX.DomainServices
{
    using System.Collections.Generic;
    using System.Linq;
    using SDK.DomainServices;

    public class SetupStatus
    {
        public bool IsIntendedCloseFlagSet { get; set; }
        public bool BypassPensionCloseStep { get; set; }
    }

    public class PensionService : BaseDomainService, IPensionService
    {
        private readonly INHSPensionLogManager _logManager;

        public PensionService()
            : this(new GARRADEXPensionLogManager())
        {
        }

        internal PensionService(INHSPensionLogManager logManager)
        {
            _logManager = logManager;
        }

        /// <summary>
        /// The employer rate is stored as a percentage, because the employer deduction type is set
        /// to Percentage.
        /// </summary>
        public PensionScheme CreateNewTieredPensionScheme(string name, Settings settings,
                                                          double employerContributionRate)
        {
            return new PensionScheme(State)
            {
                PensionDescription = name,
                PensionType = SDK.DomainServices.Interfaces.PensionTypes.TieredGARRADEX,
                SCONReference = settings.SconRef,
                EmployerPercentageOrAmountToDeduct = employerContributionRate,
                QualifyingScheme = true,
                IsEmployerDeductionPercentageOrAmount = SDK.DomainServices.Interfaces.PensionContributionType.Percentage,
                IsEmployeeDeductionPercentageOrAmount = SDK.DomainServices.Interfaces.PensionContributionType.Percentage
            };
        }

        public void StoreClosedCompanyPensions(ICollection<PensionScheme> pensionSchemes, string dataPath)
        {
            // With an empty collection nothing is read or written, so the existing log stays as it
            // is.
            if (pensionSchemes.Count > 0)
            {
                GARRADEXPensionLog pensionLog = ReadLog(dataPath);

                // The scheme list is replaced rather than merged. Schemes missing from the
                // collection drop out of the log, while BypassPensionCloseStep keeps the value
                // that was read.
                pensionLog.Schemes = new List<Scheme>();
                foreach (PensionScheme pensionScheme in pensionSchemes)
                {
                    pensionLog.Schemes.Add(new Scheme()
                    {
                        Reference = pensionScheme.TypedUID.PensionReference, 
                        IntendedClose = pensionScheme.IntendedClose
                    });
                }

                // The write goes to the folder that ReadLog just set.
                _logManager.WriteLog(pensionLog);
            }
        }

        public void LoadIntendedCloseFlags(ICollection<PensionScheme> pensionSchemes, string dataPath)
        {
            GARRADEXPensionLog pensionLog = ReadLog(dataPath);

            foreach (PensionScheme scheme in pensionSchemes)
            {
                // Entries are matched by pension reference, and the first entry wins if there are
                // duplicates. A scheme with no entry keeps its current IntendedClose.
                Scheme loggedScheme = pensionLog.Schemes.FirstOrDefault(ps => ps.Reference == scheme.TypedUID.PensionReference);
                if (loggedScheme != null)
                {
                    scheme.IntendedClose = loggedScheme.IntendedClose;
                }
            }
        }

        /// <summary>
        /// This is an iterator, so the log is read only when enumeration starts, and again on each
        /// new enumeration.
        /// </summary>
        public IEnumerable<int> GetSchemesToClose(string dataPath)
        {
            GARRADEXPensionLog log = ReadLog(dataPath);

            foreach (var scheme in log.Schemes)
            {
                if (scheme.IntendedClose)
                {
                    yield return scheme.Reference;
                }
            }
        }

        public SetupStatus GetSetupStatus(string dataPath)
        {
            GARRADEXPensionLog log = ReadLog(dataPath);

            return new SetupStatus
            {
                BypassPensionCloseStep = log.BypassPensionCloseStep,
                IsIntendedCloseFlagSet = log.Schemes.Exists(ps => ps.IntendedClose)
            };
        }

        public void BypassPensionCloseStep(bool bypass, string dataPath)
        {
            GARRADEXPensionLog log = ReadLog(dataPath);
            // This is a read-modify-write, so the logged schemes are kept.
            log.BypassPensionCloseStep = bypass;
            _logManager.WriteLog(log);
        }

        private GARRADEXPensionLog ReadLog(string dataPath)
        {
            // FolderPath is set on the shared manager before every read, and the following
            // WriteLog calls rely on it.
            _logManager.FolderPath = dataPath;
            return _logManager.ReadLog();
        }
    }
}
