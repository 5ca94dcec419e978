/*
 * Turns a summary report into a Tahoma FlowDocument. The heading section shows the creation time,
 * the employer, an optional process date and an optional period. When an employee list is present,
 * the document also gets an upload note, the employee names as list items and footer totals. All
 * fixed text comes from resource format strings filled with the report's values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Windows.Media;
using UK.Payroll.Common.Theme;

namespace ED.UI;

public static class PayslipsSummaryReportBuilder
{
    public static FlowDocument Build(IOnlinePayslipsSummaryReport payslipsSummary)
    {
        var document = new FlowDocument
        {
            FontFamily = new FontFamily("Tahoma"),
            FontSize = 12
        };

        var sTitle = new Section();
        var pSummary = new Paragraph
        {
            FontSize = 14
        };
        pSummary.Inlines.Add(new Run(string.Format(ResourceHelper.GetString("PrintSummarySummaryText"), payslipsSummary.SummaryCreated)));
        pSummary.Inlines.Add(new LineBreak());
        pSummary.Inlines.Add(new Run(string.Format(ResourceHelper.GetString("PrintSummaryEmployerText"), payslipsSummary.EmployerName)));
        pSummary.Inlines.Add(new LineBreak());
        // Null dates are skipped. The period is skipped when it is null or empty, and no line
        // break follows it.
        if (payslipsSummary.ProcessDate != null)
        {
            pSummary.Inlines.Add(new Run(string.Format(ResourceHelper.GetString("PrintSummaryProcessDateText"), payslipsSummary.ProcessDate)));
            pSummary.Inlines.Add(new LineBreak());
        }

        if (!String.IsNullOrEmpty(payslipsSummary.ProcessPeriod))
        {
            pSummary.Inlines.Add(new Run(payslipsSummary.ProcessPeriod));
        }

        sTitle.Blocks.Add(pSummary);

        document.Blocks.Add(sTitle);

        // With null Employees the document holds only the heading. With an empty list, the note
        // and the footers still appear, the employee count shows 0, and no list is added.
        if (payslipsSummary.Employees != null)
        {
            var sNote = new Section();
            var pNote = new Paragraph();
            // The plural suffix depends on the employee count, not the payslip count. One employee
            // with 3 payslips gets "", while two employees get "s".
            var sUploadNotification = string.Format(ResourceHelper.GetString("PrintSummaryUploadPayslipText"),
                payslipsSummary.TotalPayslipsCount, (payslipsSummary.Employees.Count > 1 ? "s" : ""));
            pNote.Inlines.Add(new Run(sUploadNotification));
            sNote.Blocks.Add(pNote);

            document.Blocks.Add(sNote);

            if (payslipsSummary.Employees.Count > 0)
            {
                var orderedList = new Section();
                // The list's default marker style applies. Names appear in stored order, and
                // duplicates are kept.
                var list = new List();
                foreach (var employee in payslipsSummary.Employees)
                {
                    list.ListItems.Add(new ListItem(new Paragraph(new Run(employee))));
                }

                orderedList.Blocks.Add(list);

                document.Blocks.Add(orderedList);
            }

            var sFooters = new Section();
            var pFooters = new Paragraph();
            pFooters.Inlines.Add(new Run(string.Format(ResourceHelper.GetString("TotalEmployeesUploadedFooterText"),
                payslipsSummary.Employees.Count)));
            pFooters.Inlines.Add(new LineBreak());
            pFooters.Inlines.Add(new Run(string.Format(ResourceHelper.GetString("TotalPayslipsUploadedFooterText"),
                payslipsSummary.TotalPayslipsCount)));
            sFooters.Blocks.Add(pFooters);

            document.Blocks.Add(sFooters);
        }

        return document;
    }
}
