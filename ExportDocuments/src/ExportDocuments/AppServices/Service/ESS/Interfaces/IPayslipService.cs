/*
 * Declares the ESS payslip calls in sync and async forms, all keyed by bearer token and company
 * id, plus reading and updating the payslip settings.
 */
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExportDocuments.AppServices.Service.ESS.Interfaces
{
  public interface IPayslipService
  {
    Task<IList<Payslip>> GetPayslipsAsync(string bearerToken, string companyId);
    Task InsertPayslipAsync(Payslip payslip, string bearerToken, string companyId, string employmentId, bool suppressEmail = false);
    Task UpdatePayslipAsync(Payslip payslip, string bearerToken, string companyId, string employmentId, bool suppressEmail = false);

    IList<Payslip> GetPayslips(string bearerToken, string companyId);
    /// <summary>
    /// Only this synchronous insert takes a whole list and no employment id. The async insert and
    /// both updates take one payslip with its employment id. Suppression flags default to false, so
    /// callers must opt in.
    /// </summary>
    void InsertPayslip(List< Payslip> payslips, string bearerToken, string companyId, bool suppressEmail = false, bool suppressNotifications = false);

    void UpdatePayslip(Payslip payslip, string bearerToken, string companyId, string employmentId, bool suppressEmail = false, bool suppressNotifications = false);

    PayslipSettingDto GetPayslipsSettings(string bearerToken, string companyId);
    Task<PayslipSettingDto> GetPayslipsSettingsAsync(string bearerToken, string companyId);
    Task UpdatePayslipsSettingsAsync(PayslipSettingDto payslipSettingstring, string bearerToken, string companyId);
  }
}
