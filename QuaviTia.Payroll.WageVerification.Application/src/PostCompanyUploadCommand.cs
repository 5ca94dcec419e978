/*
 * Stores an MD5 hash of the company registration on the watermark company record. The command
 * reads the current record, replaces its Hash with the generator's output for the given details,
 * and saves it through the update command. The update command's success flag is returned
 * unchanged.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class PostCompanyUploadCommand : IBaseCommand
  {
    private readonly GetWatermarkCompanyQuery _getWatermarkCompanyQuery;
    private readonly UpdateWatermarkCompanyCommand _updateWatermarkCompanyCommand;
    private readonly HashGenerator _hashGenerator;
    private readonly ILogger _logger;

    public PostCompanyUploadCommand(GetWatermarkCompanyQuery getWatermarkCompanyQuery,
                                    UpdateWatermarkCompanyCommand updateWatermarkCompanyCommand,
                                    HashGenerator hashGenerator,
                                    ILogger logger = null)
    {
      _getWatermarkCompanyQuery = getWatermarkCompanyQuery;
      _updateWatermarkCompanyCommand = updateWatermarkCompanyCommand;
      _hashGenerator = hashGenerator;
      // The logger is optional and falls back to the no-op logger.
      _logger = logger ?? NullLogger.Instance;
    }

    public virtual bool Execute(CompanyRegistration companyDetails)
    {
      _logger.LogInformation("PostCompanyUploadCommand - start");

      var watermarkCompany = _getWatermarkCompanyQuery.Execute();
      // The previous hash is overwritten on every call, whether or not the details changed.
      watermarkCompany.Hash = _hashGenerator.GenerateMD5Hash(companyDetails);

      return _updateWatermarkCompanyCommand.Execute(watermarkCompany);
    }
  }
}
