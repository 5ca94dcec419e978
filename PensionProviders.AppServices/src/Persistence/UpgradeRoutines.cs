using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autoenrolment.DataProvision;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.DomainServices.Interfaces.DataProxies;
using PensionProviders.LogService;
using SDK.API.Interfaces;
using SDK.CrossCutting;

namespace PensionProviders.AppServices.Persistence
{
    /// <summary>
    /// Brings the pension providers database up to date: the routines run one after the other from
    /// the version the database holds, each recording the version it reaches; the provider logs
    /// kept as XML files before the database existed are read into it first.
    /// </summary>
    internal class UpgradeRoutines
    {
        private const string LogSearchPattern = "PensionLog_*.xml";
        private const string PendingLogSuffix = "_pending";

        private readonly IUpgradeRoutine[] _routines =
        {
            new UpgradeV1_0(),
            new UpgradeV1_1(),
            new UpgradeV1_2(),
            new UpgradeV2_0(),
            new UpgradeV2_1()
        };

        /// <summary>
        /// True when the folder beside the database holds a provider's pension log.
        /// </summary>
        internal bool DoLogsExist(PensionProvidersRepository persister)
        {
            return LogProviders(LogFolder(persister.Repository)).Any();
        }

        /// <summary>
        /// Each provider's processed exports become submissions and their employee records the
        /// submissions' employees; the records still pending stay with their export as pending.
        /// </summary>
        internal void ImportLogs(SQLiteRepository repository, IProviderServicesDataProxy dataProxy)
        {
            var folder = LogFolder(repository);
            var logManager = new PensionProviders.LogService.PensionLogManager { FolderPath = folder };

            foreach (var provider in LogProviders(folder))
            {
                var log = logManager.ReadProcessedLog(provider);
                foreach (var export in log.Exports)
                {
                    var submission = new ExportSubmission
                    {
                        LogManagerGroupId = export.ExportGroupID,
                        CreationDate = export.CreateDate,
                        DateDownloaded = export.CreateDate,
                        Type = ImportExportRequestType.IEXML_FULL,
                        Provider = provider.ToLowerInvariant()
                    };
                    repository.AddOrUpdate(submission);

                    var processed = log.Records.Where(r => r.ExportID == export.ExportID).ToList();
                    var pending = export.HasBeenProcessed ? new List<Autoenrolment.DataProvision.Interfaces.EmployeeLogData>() : logManager.ReadPendingExportRecords(export.ExportID, provider);
                    foreach (var record in processed.Concat(pending))
                    {
                        repository.AddOrUpdate(new ExportEmployee_v1_2
                        {
                            ExportSubmissionId = submission.Guid,
                            LogManagerExportId = export.ExportID,
                            FileName = export.FilePath,
                            DateOfBirth = record.DateOfBirth,
                            ProvidersReference = record.Scheme,
                            PayrollId = record.PayId,
                            PayPeriodStart = record.PeriodStart,
                            PensionableEarnings = record.PenEarnings,
                            PensionableEarningsAdjustment = record.PenEarningsAdjust,
                            EmployerContribution = record.EerContrib,
                            EmployerContributionAdjustment = record.EerContribAdjust,
                            MemberContribution = record.EeeContrib,
                            MemberContributionAdjustment = record.EeeContribAdjust,
                            State = ToState(export.ExportStatus)
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Runs every routine from the database's version on; a database without a version starts
        /// at 0.0.0. The TPP log names are put right once the data is in place.
        /// </summary>
        internal void Upgrade(IToken token, IValidationCollection log, IProviderServicesDataProxy dataProxy)
        {
            using (var persister = new PensionProvidersRepository(token, log))
            {
                var repository = persister.Repository;
                var version = repository.DatabaseVersion() ?? new Version(0, 0, 0);

                foreach (var routine in _routines.OrderBy(r => r.From))
                {
                    if (routine.From.CompareTo(version) < 0)
                        continue;

                    routine.Upgrade(repository, dataProxy, message => { });
                    version = routine.To;
                    repository.SetDatabaseVersion(new Version(version.Major, version.Minor, version.Build));
                }

                new TPPFilenameFix(new TPPFilenameFix.Properties { Repository = persister, FolderPath = LogFolder(repository) }).ProcessFix();
            }
        }

        /// <summary>
        /// The pension logs were written beside the database, in its folder.
        /// </summary>
        private static string LogFolder(SQLiteRepository repository)
        {
            return Path.GetDirectoryName(repository.DataSourcePath);
        }

        /// <summary>
        /// The providers named by the processed logs in the folder (PensionLog_{provider}.xml).
        /// </summary>
        private static IEnumerable<string> LogProviders(string folder)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return Enumerable.Empty<string>();

            return Directory.GetFiles(folder, LogSearchPattern)
                            .Select(Path.GetFileNameWithoutExtension)
                            .Where(n => !n.EndsWith(PendingLogSuffix, StringComparison.OrdinalIgnoreCase))
                            .Select(n => n.Substring("PensionLog_".Length))
                            .Where(p => System.IO.File.Exists(LogManager.GetLogFilename(folder, LogFileType.Processed, p)))
                            .ToList();
        }

        private static ImportExportStateType ToState(Autoenrolment.DataProvision.Interfaces.ExportStatus status)
        {
            switch (status)
            {
                case Autoenrolment.DataProvision.Interfaces.ExportStatus.Accepted:
                    return ImportExportStateType.COMPLETED;
                case Autoenrolment.DataProvision.Interfaces.ExportStatus.Rejected:
                    return ImportExportStateType.Rejected;
                default:
                    return ImportExportStateType.Pending;
            }
        }
    }
}
