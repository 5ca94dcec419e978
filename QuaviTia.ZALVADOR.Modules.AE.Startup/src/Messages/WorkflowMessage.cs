/*
 * Broadcast message carrying one WorkflowMessageEnum value, fixed when the message is constructed.
 */
using Common.UI.Messaging;

namespace AE.HillValley.Messages
{
    public class WorkflowMessage : BroadcastMessage
    {
        public WorkflowMessage(WorkflowMessageEnum message)
        {
            Message = message;
        }

        public WorkflowMessageEnum Message { get; private set; }
    }
}
