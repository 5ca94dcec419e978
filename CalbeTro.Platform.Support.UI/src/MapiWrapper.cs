using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.Support.UI
{
    /// <summary>
    /// Opens the default mail program's compose window through Simple MAPI (mapi32.dll), with the
    /// recipients added first.
    /// </summary>
    public class MapiWrapper
    {
        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;
        private const int MAPI_TO = 1;
        private const int SUCCESS_SUCCESS = 0;
        private const int MAPI_USER_ABORT = 1;

        /// <summary>
        /// Declared as a class so that MAPISendMail receives a pointer to it. The field order and
        /// the ANSI strings must match the native MapiMessage layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        private readonly List<string> _recipientsTo = new List<string>();

        public void AddRecipientTo(string emailAddress)
        {
            _recipientsTo.Add(emailAddress);
        }

        /// <summary>
        /// Shows the compose window; throws when the mail program reports a failure other than the
        /// user cancelling.
        /// </summary>
        public void SendMailPopup(string subject, string body)
        {
            MapiMessage message = new MapiMessage();
            message.subject = subject;
            message.noteText = body;

            // This is the native size of one recipient. The recipients are written back to back
            // into a single block, so entry i starts at i × size.
            int size = Marshal.SizeOf(typeof(MapiRecipDesc));
            IntPtr recipients = Marshal.AllocHGlobal(size * _recipientsTo.Count);
            try
            {
                for (int i = 0; i < _recipientsTo.Count; i++)
                {
                    MapiRecipDesc recipient = new MapiRecipDesc();
                    recipient.recipClass = MAPI_TO;
                    recipient.name = _recipientsTo[i];
                    // The address carries its type as an "SMTP:" prefix, while the bare address is
                    // shown as the display name.
                    recipient.address = "SMTP:" + _recipientsTo[i];
                    // fDeleteOld is false because the memory comes fresh from AllocHGlobal and
                    // holds no earlier structure to free.
                    Marshal.StructureToPtr(recipient, new IntPtr(recipients.ToInt64() + i * size), false);
                }
                message.recipCount = _recipientsTo.Count;
                message.recips = recipients;

                // With a zero session, MAPI logs on by itself and may prompt (MAPI_LOGON_UI).
                // MAPI_DIALOG opens the compose window instead of sending directly.
                int result = MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
                // A cancelled compose window counts as success and does not throw.
                if (result != SUCCESS_SUCCESS && result != MAPI_USER_ABORT)
                {
                    throw new InvalidOperationException(string.Format("The mail program could not open a new message (MAPI error {0}).", result));
                }
            }
            finally
            {
                // DestroyStructure frees the ANSI strings that StructureToPtr allocated for each
                // name and address. It has to run before the block itself is freed.
                for (int i = 0; i < _recipientsTo.Count; i++)
                {
                    Marshal.DestroyStructure(new IntPtr(recipients.ToInt64() + i * size), typeof(MapiRecipDesc));
                }
                Marshal.FreeHGlobal(recipients);
            }
        }
    }
}
