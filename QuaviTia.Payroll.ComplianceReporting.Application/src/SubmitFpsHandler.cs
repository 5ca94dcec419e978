/*
 * Submits an FPS through the RTI service for a requested process date. The arguments come from
 * four sources: the current session (user and paths), account details, licence counts, and the
 * settings repository (version and program type). The service's success flag, result text and
 * disconnected flag are then copied into the response. Any exception while building the arguments
 * or submitting is caught, so a missing session value or bad path shows up as Succeeded false with
 * the exception's messages instead of propagating.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.Licencing.Interfaces;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    /// <summary>
    /// Handler for FPS submission
    /// </summary>
    public class SubmitFpsHandler : IRequestHandler<SubmitFpsRequest, SubmitFpsResponse>
    {
        
        /// <summary>
        /// Used both as the folder name passed to the service and as the last part of the folder
        /// path built below.
        /// </summary>
        private const string SubmissionsFolderName = "Submissions";
        private readonly IRtiService _rtiService;
        private readonly IAccountInfo _accountInfo;
        private readonly ISessionSettings _sessionSettings;
        private readonly ILicencingService _licencingService;
        private readonly ISubmissionSettingsRepository _submissionSettingsRepository;

        public SubmitFpsHandler(
            IRtiService rtiService,
            IAccountInfo accountInfo, 
            ISessionSettings sessionSettings,
            ILicencingService licencingService,
            ISubmissionSettingsRepository submissionSettingsRepository)
        {
            _rtiService = rtiService;
            _accountInfo = accountInfo;
            _sessionSettings = sessionSettings;
            _licencingService = licencingService;
            _submissionSettingsRepository = submissionSettingsRepository;
        }

        /// <summary>
        /// Handle the FPS submission request
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Task<SubmitFpsResponse> Handle(SubmitFpsRequest request, CancellationToken cancellationToken)
        {
            var response = new SubmitFpsResponse();

            try
            {
                var args = BuildSubmissionArgs(request.ProcessDate);

                // Only Success, ResultText and Disconnected from the service result reach the
                // caller.
                var result = _rtiService.SubmitFps(args);
                response.Succeeded = result.Success;
                response.ResultText = result.ResultText;
                response.Disconnected = result.Disconnected;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Messages() comes from QuaviTia.Payroll.Common and is added with AddRange, so it
                // may yield several messages for one exception.
                response.Messages.AddRange(ex.Messages());
            }

            // The work runs synchronously, so the finished response is wrapped with
            // Task.FromResult instead of being awaited.
            return Task.FromResult(response);
        }

        /// <summary>
        /// Build the submission args used to submit fps
        /// </summary>
        /// <param name="processDate"></param>
        /// <returns></returns>
        private FpsSubmissionArgs BuildSubmissionArgs(DateTime processDate)
        {
            // Only the Major and Minor parts of this version are passed on, each formatted with
            // the current culture.
            var appVersion = _submissionSettingsRepository.GetCurrentApplicationVersion();
            // When the repository returns no program type, the argument below falls back to 0.
            var programType = _submissionSettingsRepository.GetProgramType();

            // DataPath is the folder that holds the database file. Both licence-count fields get
            // the same company count from two separate calls.
            return new FpsSubmissionArgs
            {
                AccessLevel = _sessionSettings.CurrentUser.SecurityClearance.Value,
                AccessLowerLevels = _sessionSettings.CurrentUser.AccessLower,
                AccountNumber = _accountInfo.AccountNumber,
                ActivationKey = _accountInfo.ActivationKey, 
                AppPath = _sessionSettings.ApplicationPath,
                AppVersionMajor = appVersion.Major.ToString(CultureInfo.CurrentCulture), 
                AppVersionMinor = appVersion.Minor.ToString(CultureInfo.CurrentCulture), 
                DatabasePath = _sessionSettings.DatabasePath,
                DataPath = Directory.GetParent(_sessionSettings.DatabasePath).FullName, 
                LicensedCompanyCount = _licencingService.GetLicencedCompanyCount(_accountInfo.AccountNumber, _accountInfo.SerialNumber), 
                MaxCompanies = _licencingService.GetLicencedCompanyCount(_accountInfo.AccountNumber, _accountInfo.SerialNumber), 
                MaxUsers = (uint) _licencingService.GetLicencedUserCount(_accountInfo.AccountNumber, _accountInfo.SerialNumber), 
                ProcessDate = processDate, 
                ProgramType = (uint) (programType.HasValue ? programType.Value : 0), 
                SerialNumber = _accountInfo.SerialNumber, 
                SubmissionFolderName = SubmissionsFolderName, 
                SubmissionFolderPath = GetSubmissionFolderPath(), 
                UserName = _sessionSettings.CurrentUser.Name, 
                WorkgroupFile = _sessionSettings.WorkgroupPath
            };
        }

        /// <summary>
        /// Get the "submissions" folder located at the level above database (/data).
        /// </summary>
        /// <returns></returns>
        private string GetSubmissionFolderPath()
        {
            // For example, DatabasePath C:\App\Data\payroll.mdb has parent C:\App\Data, whose
            // parent C:\App becomes the base, so the result is C:\App\Submissions\.
            // Directory.GetParent returns null for a root path, and the exception that follows is
            // caught in Handle.
            var submissionDirName = Directory.GetParent(_sessionSettings.DatabasePath).Parent.FullName;
            var folderName = Path.Combine(submissionDirName, SubmissionsFolderName);
            // The trailing backslash is added by hand, because Path.Combine does not add one.
            return folderName + "\\";
        }
    }
}
