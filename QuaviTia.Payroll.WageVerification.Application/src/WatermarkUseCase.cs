/*
 * Base for use cases that read watermark data. It holds the session settings and a watermark
 * repository, and subclasses pair OpenWatermarkRepository with CloseWatermarkRepository.
 */
using System.IO;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public abstract class WatermarkUseCase
    {
        private readonly IWageVerificationWatermarkRepository _watermarkRepository;

        protected WatermarkUseCase(ISessionSettings settings, IWageVerificationWatermarkRepository watermarkRepository)
        {
            SessionSettings = settings;
            _watermarkRepository = watermarkRepository;
        }

        /// <summary>
        /// Leaves the repository and SessionSettings null, so the helpers below need the other
        /// constructor.
        /// </summary>
        protected WatermarkUseCase()
        {
        }

        protected IWageVerificationWatermarkRepository OpenWatermarkRepository()
        {
            _watermarkRepository.Open(WageVerificationDataPath());
            return _watermarkRepository;
        }

        protected string WageVerificationDataPath()
        {
            // The folder sits beside the database's folder: for a DatabasePath of
            // A/Data/payroll.db the result is A/WageVerification. An empty DatabasePath gives an
            // empty string.
            return !string.IsNullOrEmpty(SessionSettings.DatabasePath)
                ? Path.Combine(Directory.GetParent(Path.GetDirectoryName(SessionSettings.DatabasePath)).FullName, "WageVerification")
                : string.Empty;
        }

        protected void CloseWatermarkRepository()
        {
            _watermarkRepository.Close();
        }

        protected ISessionSettings SessionSettings { get; private set; }
    }
}
