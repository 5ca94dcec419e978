using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    /// <summary>
    /// Keeps the state of a notice (retrieved, applied, deleted) in the company database's mail
    /// items, by its id and category.
    /// </summary>
    public class MailItemStateHandler : IIncomingFormStateDataProvider1
    {
        private readonly IMailItemRepository _mailItemRepository;

        public MailItemStateHandler(IMailItemRepository mailItemRepository)
        {
            _mailItemRepository = mailItemRepository;
        }

        public bool SaveState(IIncomingFormState1 pState)
        {
            return _mailItemRepository.AddOrUpdate(new HmrcMailItem
            {
                Id = pState.ID,
                FormCategory = (FormCategory)pState.Category,
                FormState = (FormState)pState.State,
                IssueDate = pState.IssueDate,
                Subject = pState.Subject
            });
        }
    }
}
