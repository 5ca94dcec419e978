using System;
using System.Collections.Generic;

namespace ESubs.Model.Interfaces.Mailbox
{
    /// <summary>
    /// The tax authority's mailbox of notices for an employer, as the e-submissions component keeps
    /// it. Work is reported through the events: MailChanged with each batch of notices read or
    /// changed, ErrorRaised with what went wrong, CheckingMailComplete when the notices held by the
    /// payroll are loaded and IncomingMailComplete when the tax authority has been asked for new
    /// ones.
    /// </summary>
    public interface IMailbox
    {
        event EventHandler<MailChangedEventArgs> MailChanged;

        event EventHandler<MailErrorEventArgs> ErrorRaised;

        event EventHandler CheckingMailComplete;

        event EventHandler IncomingMailComplete;

        /// <summary>
        /// Loads the notices the payroll holds.
        /// </summary>
        void LoadMail();

        /// <summary>
        /// Asks the tax authority for the notices after those the payroll holds.
        /// </summary>
        void CheckIncomingMail();

        /// <summary>
        /// Fetches the content of the notices from the tax authority.
        /// </summary>
        void LoadMailBody(List<MailItem> mailItems);

        /// <summary>
        /// Applies the notices to the payroll's employees, one result for each notice.
        /// </summary>
        List<MailActionResult> ApplyMail(List<MailItem> mailItems);
    }

    public class MailChangedEventArgs : EventArgs
    {
        public MailChangedEventArgs(IEnumerable<MailItem> data)
        {
            Data = data;
        }

        public IEnumerable<MailItem> Data { get; }
    }

    public class MailErrorEventArgs : EventArgs
    {
        public MailErrorEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    /// <summary>
    /// The outcome of applying one notice; ErrorDescription holds the errors the action reported.
    /// </summary>
    public class MailActionResult
    {
        public MailItem Mail { get; set; }

        public bool Success { get; set; }

        public string ErrorDescription { get; set; }
    }
}
