using System;
using System.Collections.Generic;

namespace ESubs.Model.Interfaces.Mailbox
{
    /// <summary>
    /// A notice from the tax authority's mailbox. Its date and subject are those of its summary;
    /// Content holds the notice's values by name once its body has been loaded.
    /// </summary>
    public class MailItem : IIncomingFormState1
    {
        public FormCategory1 Category { get; set; }

        public int ID { get; set; }

        public FormState1 State { get; set; }

        public MailItemSummary MailItemSummary { get; set; }

        public DateTime IssueDate => MailItemSummary?.Date ?? DateTime.MinValue;

        public string Subject => MailItemSummary?.Subject;

        public IDictionary<string, string> Content { get; set; }
    }

    public class MailItemSummary
    {
        public DateTime Date { get; set; }

        public string Subject { get; set; }
    }

    /// <summary>
    /// A notice about one employee, known by NI number and payroll id.
    /// </summary>
    public interface IEmployeeMailItem
    {
        string NINumber { get; }

        string PayrollID { get; }
    }

    public class EmployeeMailItem : MailItem, IEmployeeMailItem
    {
        public string NINumber { get; set; }

        public string PayrollID { get; set; }
    }
}
