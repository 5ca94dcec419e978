/*
 * Builds a WPF flow document from an online payslips summary report.
 */
using System.Windows.Documents;

namespace QuaviTia.Payroll.UI.ExportDocuments.Interfaces
{
    public interface IPrintSummaryBuilder
    {
        FlowDocument Build(IOnlinePayslipsSummaryReport report);
    }
}
