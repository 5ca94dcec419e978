/*
 * Keeps notices in a plain list guarded by one lock, which every method takes, so concurrent calls
 * run one at a time. Two notices count as the same when both their ids and their categories are
 * equal.
 */
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    /// <summary>
    /// The notices last read from the mailbox, one for each id and category.
    /// </summary>
    public interface IMailItemCache
    {
        void Clear();

        IReadOnlyCollection<HmrcMailItem> GetAll();

        /// <summary>
        /// Replaces the notice with the same id and category, else adds it.
        /// </summary>
        void AddOrUpdate(HmrcMailItem mailItem);

        void Remove(HmrcMailItem mailItem);
    }

    public class InMemoryMailItemCache : IMailItemCache
    {
        private readonly List<HmrcMailItem> _mailItems = new List<HmrcMailItem>();
        private readonly object _lock = new object();

        public void Clear()
        {
            lock (_lock)
            {
                _mailItems.Clear();
            }
        }

        public IReadOnlyCollection<HmrcMailItem> GetAll()
        {
            lock (_lock)
            {
                // Returns a copy taken under the lock, so the caller can enumerate it while other
                // threads change the cache.
                return _mailItems.ToList();
            }
        }

        public void AddOrUpdate(HmrcMailItem mailItem)
        {
            lock (_lock)
            {
                // Example: holding id 7 in category A, adding id 7 in category B appends a second
                // entry, while adding id 7 in A again replaces the first in place.
                var index = _mailItems.FindIndex(m => SameItem(m, mailItem));
                if (index < 0)
                {
                    _mailItems.Add(mailItem);
                }
                else
                {
                    _mailItems[index] = mailItem;
                }
            }
        }

        public void Remove(HmrcMailItem mailItem)
        {
            lock (_lock)
            {
                // Removes every entry with the same id and category, whatever the instance; a
                // notice not held leaves the list unchanged.
                _mailItems.RemoveAll(m => SameItem(m, mailItem));
            }
        }

        private static bool SameItem(HmrcMailItem first, HmrcMailItem second) =>
            first.Id == second.Id && first.FormCategory == second.FormCategory;
    }
}
