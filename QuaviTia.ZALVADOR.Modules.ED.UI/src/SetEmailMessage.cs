/*
 * Broadcast message carrying an email address structure, a flag for replacing existing addresses
 * and a message id. Only the id is fixed after construction.
 */
using Common.UI.Messaging;
namespace ED.UI;

public class SetEmailMessage : BroadcastMessage
{
    public SetEmailMessage(SetEmailMessageEnum messageId, string emailAddressStructure, bool replaceExistingEmailAddress)
    {
        MessageId = messageId;
        EmailAddressStructure = emailAddressStructure;
        ReplaceExistingEmailAddress = replaceExistingEmailAddress;
    }

    public SetEmailMessageEnum MessageId { get; private set; }
    public string EmailAddressStructure { get; set; }
    public bool ReplaceExistingEmailAddress { get; set; }
}
