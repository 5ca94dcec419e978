/*
 * Supplies application identity, paths, version and licence details to the submission component.
 * It draws on three sources: the session settings, the submission settings repository and the
 * licensing service. Nothing is cached, so each read goes back to its source and reflects the
 * state at that moment. The explicit IApplicationDataProvider1 members forward to the public ones.
 * ActivationKey2 and SerialNo2 return the same values as ActivationKey and SerialNo.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Services.Licencing.Interfaces;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    [ExcludeFromCodeCoverage]
    public class SageApplicationDataProvider : IApplicationDataProvider1, IApplicationDataProvider2, IApplicationDataProvider3, IApplicationDataProvider4, IApplicationDataProvider5, IApplicationDataProvider6, IOutgoingFormDataProvider
    {
        private readonly ISessionSettings _sessionSettings;
        private readonly ISubmissionSettingsRepository _submissionSettingsRepository;
        private readonly ILicencingService _licencingService;

        public SageApplicationDataProvider(
            ISessionSettings sessionSettings,
            ISubmissionSettingsRepository submissionSettingsRepository,
            ILicencingService licencingService)
        {
            _sessionSettings = sessionSettings;
            _submissionSettingsRepository = submissionSettingsRepository;
            _licencingService = licencingService;
        }

        public string ActivationKey => _sessionSettings.AccountInfo.ActivationKey;

        public string AppPath => _sessionSettings.ApplicationPath;

        /// <summary>
        /// DataPath is the directory that holds the database file. For example, a database at
        /// D:\A\B\C\co.db gives D:\A\B\C.
        /// </summary>
        public string DataPath => Directory.GetParent(_sessionSettings.DatabasePath).FullName;

        /// <summary>
        /// Built from the machine's common program files folder, so it does not depend on the
        /// session or the company data location.
        /// </summary>
        public string HelpFilePath => Path.Combine(
            Environment.GetFolderPath(
                Environment.SpecialFolder.CommonProgramFiles), @"CalbeTro\Help Files\VallaZo", "payroll.chm");

        /// <summary>
        /// Each read calls the licensing service again, passing the account number and serial
        /// number from the session settings.
        /// </summary>
        public int LicencedCompanyCount => _licencingService.GetLicencedCompanyCount(AccountNo, SerialNo);

        public string Name => GetVariantName();

        public string SerialNo => _sessionSettings.AccountInfo.SerialNumber;
     
        /// <summary>
        /// ProgramVersion queries the repository on every access. Version therefore calls the
        /// repository twice per read, and Version2 calls it three times.
        /// </summary>
        public string Version => $"{ProgramVersion.Major}.{ProgramVersion.Minor}";

        public string Version2 => $"{ProgramVersion.Major}.{ProgramVersion.Minor}.{ProgramVersion.Build}";

        public ProductFamilyType ProductFamily => ProductFamilyType.PayrollSageHR;

        public string ActivationKey2 => ActivationKey;

        public string SerialNo2 => SerialNo;

        public string SubmissionFilesPath => GetSubmissionFilesPath();

        public string AccountNo => ApplicationAccountNo;

        /// <summary>
        /// These explicit implementations forward to the public properties, so callers get the same
        /// value through the interface as through the class.
        /// </summary>
        string IApplicationDataProvider1.ActivationKey => ActivationKey;

        string IApplicationDataProvider1.AppPath => AppPath;

        string IApplicationDataProvider1.DataPath => DataPath;

        string IApplicationDataProvider1.HelpFilePath => HelpFilePath;

        string IApplicationDataProvider1.Name => Name;

        string IApplicationDataProvider1.SerialNo => SerialNo;

        string IApplicationDataProvider1.Version => Version;

        private Version ProgramVersion => _submissionSettingsRepository.GetCurrentApplicationVersion();

        private string ApplicationAccountNo => _sessionSettings.AccountInfo.AccountNumber;

        /// <summary>
        /// Maps a software id from the licensing service to a display name. The default comparer is
        /// used, so keys must match exactly, including case.
        /// </summary>
        private static readonly Dictionary<string, string> PayrollProductTypes = new Dictionary<string, string>
        {
            { "QuaviTia.SBD.50.Payroll", "VallaZo" },
            { "QuaviTia.SBD.50.Payroll.Pro", "VallaZo Professional" },
            { "QuaviTia.SBD.50.Payroll.Bureau", "VallaZo Professional Accountant" }
        };

        // Get the subission files path for the current version of Payroll 
        private string GetSubmissionFilesPath()
        {
            // Goes two levels above DataPath. With DataPath D:\A\B\C, the parents are D:\A\B and
            // then D:\A, giving D:\A\Submissions. Directory.GetParent returns null at a root, and
            // reading FullName from that null would throw.
            var path = Path.Combine(Directory.GetParent(Directory.GetParent(DataPath).FullName).FullName, "Submissions");
            return path;
        }

        private string GetVariantName()
        {
            string result;

            try
            {
                // A null id would make TryGetValue throw ArgumentNullException, which also ends up
                // in the catch below.
                var typeOfPayroll = _licencingService.GetSoftwareId(AccountNo, SerialNo);
                // An unknown software id leaves the result null, because TryGetValue sets its out
                // value to the default; only an exception falls back to "VallaZo".
                PayrollProductTypes.TryGetValue(typeOfPayroll, out result);
            }
            catch (Exception)
            {
                // Every exception type lands here, including one thrown while reading AccountNo or
                // SerialNo from the session settings inside the try.
                result = "VallaZo";
            }

            return result;
        }
    }
}
