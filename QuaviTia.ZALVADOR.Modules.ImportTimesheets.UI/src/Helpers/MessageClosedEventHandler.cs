/*
 * The handler signature used for message-closed notifications.
 */
using System;

namespace ImportTimesheets.UI.Helpers
{
    public delegate void MessageClosedEventHandler(object sender, EventArgs args);
}
