/*
 * Handler signature for message-closed notifications, taking a sender and plain EventArgs.
 */
using System;

namespace ED.UI.Helpers
{
    public delegate void MessageClosedEventHandler(object sender, EventArgs args);
}
