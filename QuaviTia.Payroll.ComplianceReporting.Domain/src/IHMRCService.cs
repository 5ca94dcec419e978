/*
 * Defines the mail service contract: checking the mailbox, loading message bodies, applying
 * filtered items and reading the cached list. It exposes completion, change and error state as
 * settable properties.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    public interface IHMRCService
    {
        bool IsCheckMailComplete { get; set; }
        bool IsMailChanged { get; set; }
        string ErrorMessage { get; set; }

        void CheckMailBox();
        IResult<int> ApplyMails(List<HmrcMailItem> filteredMailItems);
        void LoadMailBody(List<HmrcMailItem> filteredMailItems);
        IReadOnlyCollection<HmrcMailItem> GetCachedMailItems();
    }
}
