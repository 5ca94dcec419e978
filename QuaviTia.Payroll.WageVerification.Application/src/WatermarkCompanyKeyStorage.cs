/*
 * Keeps the auth service signing key on the watermark company record. ReadKey returns the stored
 * STSSigningKey. WriteKey reads the record, replaces the key and saves it through the update
 * command.
 */
using Sage.AuthService.Client.Library.Common.Interfaces;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class WatermarkCompanyKeyStorage : IKeyStorage
  {
    private readonly GetWatermarkCompanyQuery _getWatermakCompanyQuery;
    private readonly UpdateWatermarkCompanyCommand _updateWatermarkCompanyCommand;

    public WatermarkCompanyKeyStorage(
      GetWatermarkCompanyQuery getWatermakCompanyQuery,
      UpdateWatermarkCompanyCommand updateWatermarkCompanyCommand)
    {
      _getWatermakCompanyQuery = getWatermakCompanyQuery;
      _updateWatermarkCompanyCommand = updateWatermarkCompanyCommand;
    }

    public string ReadKey()
    {
      return _getWatermakCompanyQuery.Execute().STSSigningKey;
    }

    public void WriteKey(string key)
    {
      // Each write re-reads the record, so the other fields are saved as they are currently
      // stored, and the update's result is discarded.
      var watermarkCompany = _getWatermakCompanyQuery.Execute();
      watermarkCompany.STSSigningKey = key;
      _updateWatermarkCompanyCommand.Execute(watermarkCompany);
    }
  }
}
