/*
 * Implements IReportStrategy directly rather than through ReportStrategyBase, flattening each
 * BatchPaymentWrapper into one row per payment. Every row repeats its batch's created date and
 * reference beside the payment's own fields, so a batch of three payments yields three rows
 * sharing Date1 and Text8. Export headers are built by the base class's static resource helper
 * from the six names below.
 */
using System.Collections.Generic;
using Common.UI.Reporting;
using Reporting.AppServices.Interfaces;
using SPS.UI.Wrappers;

namespace SPS.UI.Helpers.Reporting
{
    public class PaymentsByBatchReportStrategy : IReportStrategy
    {
        public const string REPORT_NAME = "paybybat.report";

        private readonly string[] _headerResourceNames = new[]
        {
            "PayeeColumnHeader",
            "NumberColumnHeader",
            "NIColumnHeader",
            "AccountColumnHeader",
            "StatusColumnHeader",
            "AmountColumnHeader"
        };

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IReportStrategy
        /// reference.
        /// </summary>
        string IReportStrategy.GetExportHeaders()
        {
            return ReportStrategyBase.GetExportHeadersUsingResources(_headerResourceNames);
        }

        public int[] GetReferences<T>(IEnumerable<T> reportItems)
        {
            return null;            
        }

        public ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems)
        {
            var additionalReportDTOs = new List<AdditionalReportDataDTO>();
            foreach (var item in reportItems)
            {
                var batch = item as BatchPaymentWrapper;
                // Items that are not batches are skipped and add no rows, and a batch with no
                // payments adds none either.
                if (batch == null)
                    continue;

                foreach (var payment in batch.PaymentWrappers)
                {
                    var dto = new AdditionalReportDataDTO();
                    FillInAdditionalReportDataDTO(dto, batch, payment);
                    additionalReportDTOs.Add(dto);
                }
            }
            return additionalReportDTOs;
        }

        private void FillInAdditionalReportDataDTO(AdditionalReportDataDTO dto, BatchPaymentWrapper batch, PaymentWrapper payment)
        {
            // Date1 is the batch creation date, not the payment's date to be paid.
            dto.Date1 = batch.CreatedDate;
            dto.Text1 = payment.PayeeName;
            dto.Text2 = payment.EmployeeReference.HasValue ? payment.EmployeeReference.ToString() : string.Empty;
            dto.Text3 = payment.NINumber;
            dto.Text4 = payment.AccountPriorityDescription;
            dto.Text5 = payment.TaxPeriod;
            dto.Text6 = payment.StatusDescription;
            dto.Text8 = batch.Reference;
            dto.Value1 = payment.Amount;
        }

        public string GetReportName()
        {
            return REPORT_NAME;
        }

        
    }
}
