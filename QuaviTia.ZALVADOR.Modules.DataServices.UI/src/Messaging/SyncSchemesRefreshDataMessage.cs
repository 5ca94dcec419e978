/*
 * Carries the schemes from a sync as a broadcast message, tagged with the id set at construction;
 * SyncedSchemes and Message have no initializer, so they stay null until the sender assigns them.
 */
using System.Collections.Generic;
using Common.UI.Messaging;
using PensionProviders.AppServices.Interfaces.Providers;

namespace DataServices.UI.Messaging
{
    public class SyncSchemesRefreshDataMessage : BroadcastMessage
    {
        #region ctor

        public SyncSchemesRefreshDataMessage(RefreshDataMessageEnum messageId)
        {
            MessageId = messageId;
        }

        #endregion

        #region public

        public RefreshDataMessageEnum MessageId { get; private set; }

        public string Message { get; set; }

        public ICollection<PDXSchemeDTO> SyncedSchemes { get; set; }

        #endregion
    }
}
