/*
 * Maps PaymentWrapper items to rows for the payments-to-make report and names its six column
 * header resources.
 */
using Common.UI.Reporting;
using Druid.MVVM.WPF.Helpers;
using Payments.AppServices.Interfaces;
using Reporting.AppServices.Interfaces;
using SPS.UI.Wrappers;

namespace SPS.UI.Helpers.Reporting
{
    public class PaymentsToMakeReportStrategy : ReportStrategyBase
    {
        /// <summary>
        /// Key under which the factory registers this strategy.
        /// </summary>
        public const string REPORT_NAME = "paytomake.report";

        private readonly string[] _columnHeaders = new[]
        {
            "PayeeColumnHeader",
            "NumberColumnHeader",
            "NIColumnHeader",
            "AccountColumnHeader",
            "DateToPayColumnHeader",
            "AmountColumnHeader"
        };

        public override string[] ColumnHeaderResourceNames => _columnHeaders;


        /// <summary>
        /// Non-payment items leave dto unchanged, and a missing employee reference gives an empty
        /// Text2. Unlike the issues-to-resolve report, this fill writes no status, while the tax
        /// period still goes to Text5.
        /// </summary>
        protected override void FillInAdditionalReportDataDTO<T>(AdditionalReportDataDTO dto, T item)
        {
            var p = item as PaymentWrapper;
            if (p == null)
                return;

            dto.Text1 = p.PayeeName;
            dto.Text2 = p.EmployeeReference.HasValue ? p.EmployeeReference.ToString() : string.Empty;
            dto.Text3 = p.NINumber;
            dto.Text4 = p.AccountPriorityDescription;
            dto.Date1 = p.DateToBePaid;
            dto.Text5 = p.TaxPeriod;
            dto.Value1 = p.Amount;
        }

        public override string GetReportName()
        {
            return REPORT_NAME;
        }
    }
}
