/*
 * Reads and writes mail item rows through the injected ModelContext. GetAll exposes the rows as
 * HmrcMailItem domain objects. AddOrUpdate upserts one item, keyed by its id and form category,
 * and saves it straight away.
 */
using System;
using System.Linq;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.ComplianceReporting.Persistence
{
    public class MailItemRepository : IMailItemRepository
    {
        private readonly ModelContext _context;

        public MailItemRepository(ModelContext context)
        {
            _context = context;
        }

        public IQueryable<HmrcMailItem> GetAll()
        {
            // Built as a projection so the query still runs in the database. A null state maps to
            // FormState.IncomingStateNone, and a null received date maps to DateTime.MinValue.
            return _context.SgtblMailItems.
                Select(m=> new HmrcMailItem
                {
                    FormCategory = (FormCategory)m.FormCategory,
                    FormState = m.State.HasValue ? (FormState)m.State.Value : FormState.IncomingStateNone,
                    Id = m.MailItemId,
                    IssueDate = m.DateReceived??DateTime.MinValue,
                    Subject = m.Subject
                });
        }


        public bool AddOrUpdate(HmrcMailItem mailItem)
        {
            // The match needs both the id and the form category. The same id under a different
            // category creates a separate row. Both sides are cast to int so the enum and the
            // column compare as plain numbers.
            var item =
                _context.SgtblMailItems.FirstOrDefault(m =>
                    m.MailItemId == mailItem.Id && (int) m.FormCategory == (int) mailItem.FormCategory);

            var newItem = false;
            if (item == null)
            {
                item = new SgtblMailItems();
                newItem = true;
            }

            // Fields are copied on both paths. For an existing row this changes the tracked
            // entity, and EF writes only the columns whose values actually differ.
            item.MailItemId = mailItem.Id;
            item.State = (int) mailItem.FormState;
            item.FormCategory = (int) mailItem.FormCategory;
            item.DateReceived = mailItem.IssueDate;
            item.Subject = mailItem.Subject;

            if (newItem)
            {
                _context.SgtblMailItems.Add(item);
            }
            // Returns false when nothing was written. An example is an existing row whose values
            // all already match: the tracked entity stays unchanged, so SaveChanges reports 0.
            return _context.SaveChanges() > 0;
        }
        
    }
}
