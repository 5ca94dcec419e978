/*
 * Turns PaymentWrapper items into rows for the issues-to-resolve report and names the seven column
 * header resources it exports.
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
    public  class IssuesToResolveReportStrategy : ReportStrategyBase
    {
        /// <summary>
        /// Key under which PaymentsReportStrategyFactory registers this strategy.
        /// </summary>
        public const string REPORT_NAME = "isstores.report";

        private readonly string[] _headerResourceNames = new[]
        {
            "PayeeColumnHeader", 
            "NumberColumnHeader", 
            "NIColumnHeader", 
            "AccountColumnHeader", 
            "DateToPayColumnHeader", 
            "StatusColumnHeader", 
            "AmountColumnHeader"
        };

        public override string[] ColumnHeaderResourceNames
        {
            get { return _headerResourceNames; }
        }

        /// <summary>
        /// Items that are not a PaymentWrapper leave dto unchanged, and a missing employee
        /// reference becomes an empty Text2 rather than null. Unlike the payments-to-make report,
        /// this one also writes the status description to Text6.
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
            dto.Text5 = p.TaxPeriod;
            dto.Text6 = p.StatusDescription;
            dto.Date1 = p.DateToBePaid;
            dto.Value1 = p.Amount;
        }

        public override string GetReportName()
        {
            return REPORT_NAME;
        }

        
    }
}
