using System.Collections.Generic;
using System.Linq;
using ESubs.Model.Interfaces.Mailbox;
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    /// <summary>
    /// A class that handles the retrieval of mail items.
    /// </summary>
    public class MailItemProvider : IIncomingFormCategoryStateDataProvider1, IIterator1, IOutgoingFormDataProvider
    {
        /// <summary>
        /// Provides the mail items of one form category and also acts as its own iterator, so only
        /// one walk through the items can be in progress at a time.
        /// </summary>
        private readonly IMailItemRepository _mailItemRepository;
        private List<MailItem> _mailItems;
        /// <summary>
        /// Minus one means no current item, which holds until MoveFirst or MoveNext succeeds.
        /// </summary>
        private int _iterIndex = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="MailItemProvider"/> class.
        /// </summary>
        /// <param name="mailItemRepository">
        /// An instance of <see cref="IMailItemRepository">IMailItemRepository</see>.
        /// </param>
        public MailItemProvider(IMailItemRepository mailItemRepository)
        {
            _mailItemRepository = mailItemRepository;
        }

        /// <summary>
        /// Gets the current item when iterating over the collection of mail items.
        /// </summary>
        public IIncomingFormState1 CurrentItem
        {
            get
            {
                // Assumes InitialiseCurrentData has loaded the list and reset the index.
                return _iterIndex > -1 ? _mailItems[_iterIndex] : null;
            }
        }

        /// <summary>
        /// Gets the iterator.
        /// </summary>
        public IIterator1 Iterator
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Initializes the form category.
        /// </summary>
        /// <param name="peFormCategory">
        /// The form category.
        /// </param>
        public void InitialiseAllData(ref FormCategory1 peFormCategory)
        {
            // Don't need to do anything
        }

        /// <summary>
        /// Intializes the form category.
        /// </summary>
        /// <param name="peFormCategory">
        /// The form category.
        /// </param>
        public void InitialiseCurrentData(ref FormCategory1 peFormCategory)
        {
            // Must run before MoveFirst, MoveNext or CurrentItem, because those read the list and
            // it stays null until this call.
            _mailItems = GetMailItems(peFormCategory);
            _iterIndex = -1;
        }

        /// <summary>
        /// Gets the high water mark for the form category.
        /// </summary>
        /// <param name="peFormCategory">
        /// The form category.
        /// </param>
        public int get_HighWatermark(ref FormCategory1 peFormCategory)
        {
            // Copied to a local because a ref parameter cannot be captured in a lambda; as its
            // number, so that the query holds no value of the component's enum.
            var cat = (int)peFormCategory;
            // Categories are compared as integers, which relies on the domain enum and the
            // component's enum sharing the same numeric values.
            var mails = _mailItemRepository.GetAll().Where(m => (int)m.FormCategory == cat).ToList();
            var maxHighWaterMarkId = 0;

            // Max throws on an empty sequence, so a category with no mail reports zero instead.
            if (mails.Count > 0)
            {
                maxHighWaterMarkId = mails.Max(m => m.Id);
            }

            return maxHighWaterMarkId;
        }

        /// <summary>
        /// Moves to the first mail item.
        /// </summary>
        /// <returns>
        /// The <see cref="bool">bool</see> stating whether or not the operation succeeded.
        /// </returns>
        public bool MoveFirst()
        {
            if (_mailItems.Count > 0)
            {
                _iterIndex = 0;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Moves to the next mail item.
        /// </summary>
        /// <returns>
        /// The <see cref="bool">bool</see> stating whether or not the operation succeeded.
        /// </returns>
        public bool MoveNext()
        {
            // Works before MoveFirst too, since the index then moves from minus one to zero; for
            // example, with three items it returns true three times and false on the fourth call.
            if (_iterIndex + 1 < _mailItems.Count)
            {
                _iterIndex++;
                return true;
            }

            return false;
        }

        private List<MailItem> GetMailItems(FormCategory1 peFormCategory)
        {
            // Reads the repository again on each call, so the list is a snapshot taken at
            // initialisation time, and state and category are mapped by numeric cast.
            var category = (int)peFormCategory;
            return _mailItemRepository.GetAll().Where(m => (int)m.FormCategory == category).Select(
                m => new MailItem
                {
                    Category = (FormCategory1)m.FormCategory,
                    ID = m.Id,
                    MailItemSummary = new MailItemSummary
                    {
                        Date = m.IssueDate,
                        Subject = m.Subject,
                    },
                    State = (FormState1)m.FormState
                }).ToList();
        }
    }
}
