/*
 * Maps PaymentWrapper items to rows for the payments-by-payee report, exporting three column
 * header resources: date to pay, status and amount.
 */
using Common.UI.Reporting;
using Druid.MVVM.WPF;
using Druid.MVVM.WPF.Helpers;
using Payments.AppServices.Interfaces;
using Reporting.AppServices.Interfaces;
using SPS.UI.Wrappers;
using EnumHelper = Druid.MVVM.WPF.Helpers.EnumHelper;

namespace SPS.UI.Helpers.Reporting
{
    public class PaymentsByPayeeReportStrategy : ReportStrategyBase
    {
        public const string REPORT_NAME = "paybypayee.report";

        private readonly string[] _headerResourceNames = new[]
        {
            "DateToPayColumnHeader",
            "StatusColumnHeader",
            "AmountColumnHeader"
        };

        public override string[] ColumnHeaderResourceNames
        {
            get { return _headerResourceNames; }
        }

        /// <summary>
        /// Non-payment items leave dto unchanged. Besides the three exported columns, the payee
        /// name is written to Text1 and the tax period to Text2.
        /// </summary>
        protected override void FillInAdditionalReportDataDTO<T>(AdditionalReportDataDTO dto, T item)
        {
            var payment = item as PaymentWrapper; 
            if (payment == null)
                return; 
  
            dto.Text1 = payment.PayeeName; 
            dto.Date1 = payment.DateToBePaid;
            dto.Text2 = payment.TaxPeriod;
            dto.Text3 = payment.StatusDescription;
            dto.Value1 = payment.Amount;
        }

        public override string GetReportName()
        {
            return REPORT_NAME;
        }

        
    }
}
