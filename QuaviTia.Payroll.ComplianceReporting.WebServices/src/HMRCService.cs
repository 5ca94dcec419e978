/*
 * Drives an HMRC mailbox through the mailbox library and keeps a cache of domain mail items in
 * step with it. Each public operation builds a mailbox from the stored submission settings,
 * re-attaches this service's handlers to its events, resets the status flags and then calls the
 * mailbox. Events from the mailbox set IsMailChanged, IsCheckMailComplete and ErrorMessage, and
 * fill the cache. Callers read these public flags to learn the outcome. ApplyMails applies the
 * cached items that match the caller's selection and, only when every one succeeds, drops them
 * from the cache.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    public class HMRCService : IHMRCService
    {
        /// <summary>
        /// Used when a failed apply result has no error description, including when the mailbox
        /// returns no results at all.
        /// </summary>
        private const string GenericApplyErrorMessage = "There was an error applying the selected mail items.";

        private readonly IMailBoxFactory _mailBoxFactory;
        private readonly ISubmissionSettingsRepository _submissionSettingsRepository;
        private readonly IMailItemCache _mailItemCache;

        public HMRCService(IMailBoxFactory mailBoxFactory,
            ISubmissionSettingsRepository submissionSettingsRepository, IMailItemCache mailItemCache)
        {
            _mailBoxFactory = mailBoxFactory;
            _submissionSettingsRepository = submissionSettingsRepository;
            _mailItemCache = mailItemCache;
        }

        /// <summary>
        /// Set true by either completion event and cleared by each operation before it starts its
        /// mailbox work.
        /// </summary>
        public bool IsCheckMailComplete { get; set; }

        public bool IsMailChanged { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// Removing handlers before adding them keeps each one attached once, even if the factory
        /// returns a mailbox that already has them. The cache is cleared first, so after the check
        /// it holds only items reported by this mailbox.
        /// </summary>
        public void CheckMailBox()
        {
            var mailbox = _mailBoxFactory.CreateMailbox(_submissionSettingsRepository.Get());
            Unsubscribe(mailbox);
            _mailItemCache.Clear();
            Subscribe(mailbox);
            IsCheckMailComplete = false;
            IsMailChanged = false;
            ErrorMessage = string.Empty;
            mailbox.LoadMail();
            // Flags are reset again after LoadMail, so changes or completion raised during loading
            // are discarded and the flags reflect only CheckIncomingMail.
            IsMailChanged = false;
            IsCheckMailComplete = false;
            mailbox.CheckIncomingMail();
        }

        /// <summary>
        /// Asks the mailbox to fetch bodies for the given items; unlike CheckMailBox it neither
        /// clears the cache nor resets ErrorMessage.
        /// </summary>
        public void LoadMailBody(List<HmrcMailItem> filteredMailItems)
        {
            var mailbox = _mailBoxFactory.CreateMailbox(_submissionSettingsRepository.Get());
            IsCheckMailComplete = false;
            IsMailChanged = false;
            Unsubscribe(mailbox);
            Subscribe(mailbox);
            // Any item whose ESubMailItem is not a MailItem becomes a null entry in this list.
            var retrievedBodyItems = filteredMailItems.Select(mail => mail.ESubMailItem as MailItem).ToList();
            mailbox.LoadMailBody(retrievedBodyItems);

        }

        public IResult<int> ApplyMails(List<HmrcMailItem> filteredMailItems)
        {
            var result = new Result<int>();
            var mailbox = _mailBoxFactory.CreateMailbox(_submissionSettingsRepository.Get());
            IsCheckMailComplete = false;
            Unsubscribe(mailbox);
            Subscribe(mailbox);

            // Items come from the cache, not from the argument, and must match on both Id and
            // FormCategory; a selected item that is not cached is skipped.
            var mailItemsToApply = _mailItemCache.GetAll()
                .Where(m => filteredMailItems.Any(f => f.Id == m.Id && f.FormCategory == m.FormCategory))
                .Select(mail => mail.ESubMailItem as MailItem)
                .ToList();


            var applyResult = mailbox.ApplyMail(mailItemsToApply);

            // Success needs at least one result and no failures. An empty result list takes the
            // else branch: FirstOrDefault gives null, so the generic message is reported.
            if (applyResult.Count > 0 && applyResult.All(m => m.Success))
            {
                result.Data = applyResult.Count;

                foreach (var mailActionResult in applyResult)
                {
                    // A fresh domain item built from the applied mail serves as the key for
                    // removal from the cache.
                    var mailItem = CreateDomainMailItem(mailActionResult.Mail);
                    _mailItemCache.Remove(mailItem);
                }
                result.Succeeded = true;
            }
            else
            {
                // Only the first failure's description is reported, even when several items fail.
                var error = applyResult.FirstOrDefault(m => !m.Success);
                var cleanedErrors = error?.ErrorDescription;
                result.Messages = new List<string>
                    {string.IsNullOrEmpty(cleanedErrors) ? GenericApplyErrorMessage : cleanedErrors};
                result.Succeeded = false;
            }

            return result;
        }

        private void Unsubscribe(IMailbox mailbox)
        {
            if (mailbox != null)
            {
                mailbox.MailChanged -= Mailbox_MailChanged;
                mailbox.ErrorRaised -= MailboxOnErrorRaised;
                mailbox.CheckingMailComplete -= MailboxOnCheckingMailComplete;
                // Both completion events share one handler, so either one marks the check
                // complete.
                mailbox.IncomingMailComplete -= MailboxOnCheckingMailComplete;
            }
        }

        private void Subscribe(IMailbox mailbox)
        {
            if (mailbox != null)
            {
                mailbox.MailChanged += Mailbox_MailChanged;
                mailbox.ErrorRaised += MailboxOnErrorRaised;
                mailbox.CheckingMailComplete += MailboxOnCheckingMailComplete;
                mailbox.IncomingMailComplete += MailboxOnCheckingMailComplete;
            }
        }

        private void MailboxOnErrorRaised(object sender, MailErrorEventArgs e)
        {
            ErrorMessage = e.Message;
        }

        /// <summary>
        /// Each reported item is added to or updated in the cache before IsMailChanged is raised,
        /// so the flag never shows before the cache is filled.
        /// </summary>
        private void Mailbox_MailChanged(object sender, MailChangedEventArgs e)
        {
            foreach (var mailItem in e.Data)
            {
                ProcessMailItem(mailItem);
            }

            IsMailChanged = true;
        }

        private void ProcessMailItem(MailItem retrievedMailItem)
        {
            var newMailItem = CreateDomainMailItem(retrievedMailItem);

            AddOrUpdateCacheMailItem(newMailItem);
        }

        /// <summary>
        /// Category and state are cast to the domain enums by numeric value. NI number and payroll
        /// ID are filled only for employee mail items and stay unset on others.
        /// </summary>
        private static HmrcMailItem CreateDomainMailItem(MailItem retrievedMailItem)
        {
            var newMailItem = new HmrcMailItem
            {
                FormCategory = (FormCategory)retrievedMailItem.Category,
                Id = retrievedMailItem.ID,
                IssueDate = retrievedMailItem.IssueDate,
                FormState = (FormState)retrievedMailItem.State,
                Subject = retrievedMailItem.Subject,
                ESubMailItem = retrievedMailItem
            };

            if (retrievedMailItem is IEmployeeMailItem employeeItem)
            {
                newMailItem.NiNumber = employeeItem.NINumber;
                newMailItem.PayrollID = employeeItem.PayrollID;
            }

            return newMailItem;
        }

        private void AddOrUpdateCacheMailItem(HmrcMailItem newMailItem)
        {
            _mailItemCache.AddOrUpdate(newMailItem);
        }

        private void MailboxOnCheckingMailComplete(object sender, EventArgs e)
        {
            IsCheckMailComplete = true;
        }

        /// <summary>
        /// Returns the cache contents as left by the most recent mailbox events.
        /// </summary>
        public IReadOnlyCollection<HmrcMailItem> GetCachedMailItems()
        {
            return _mailItemCache.GetAll();

        }

    }
}
