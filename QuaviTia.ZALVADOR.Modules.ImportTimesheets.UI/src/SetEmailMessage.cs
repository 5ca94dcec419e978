/*
 * A broadcast message carrying an email-address structure and a flag saying whether existing
 * addresses should be replaced. It is tagged with a message id that can only be set at
 * construction.
 */
using Common.UI.Messaging;
using System;

namespace ImportTimesheets.UI
{
    public class SetEmailMessage : BroadcastMessage
    {
        public SetEmailMessage(SetEmailMessageEnum messageId, String emailAddressStructure, bool replaceExistingEmailAddress)
        {
            this.MessageId = messageId;
            this.EmailAddressStructure = emailAddressStructure;
            this.ReplaceExistingEmailAddress = replaceExistingEmailAddress;
        }

        public SetEmailMessageEnum MessageId { get; private set; }
        public String EmailAddressStructure { get; set; }
        public bool ReplaceExistingEmailAddress { get; set; }
    }
}
