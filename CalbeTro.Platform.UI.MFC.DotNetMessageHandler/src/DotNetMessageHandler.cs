/*
 * Exposes a COM-callable hook that passes a window message to Windows Forms: the struct is rebuilt
 * as a Forms Message, offered first to the application's message filters, then to the owning
 * control's preprocessing, with any result copied back.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using CalbeTroPlatformUIInterfaces;

namespace CalbeTro.Platform.UI.MFC.DotNetMessageHandler
{
    [ComVisible(true)]
    [Guid("63E21A50-3A53-44E4-9BB7-DE5B675A76EE")]
    public interface IDotNetMessageHandler
    {
        /// <summary>
        /// True means .NET code handled the message; the ref parameter carries lResult back to the
        /// caller.
        /// </summary>
        Boolean PreTranslateMessage(ref tagSBDMSG message);
    }
    
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9207764D-6D43-4F2B-AA5B-12D5ABED2487")]
    public class DotNetMessageHandler : IDotNetMessageHandler
    {
        public DotNetMessageHandler() {}

        public Boolean PreTranslateMessage(ref tagSBDMSG message)
        {
            // Createaa System.Windows.Forms.Message from SBDMSG's
            var winFormsMessage = System.Windows.Forms.Message.Create(
                message.hWnd, 
                (int) message.message,
                new IntPtr((int) message.wParam),
                new IntPtr(message.lParam)
                );
            

            // Try message filters
            if (System.Windows.Forms.Application.FilterMessage(ref winFormsMessage))
            {
                // Copy the filter's result into the caller's struct.
                message.lResult = winFormsMessage.Result.ToInt32();
                return true;
            }

           
            // Get the windows forms control that should handle the control messages (tab, enter, escape, etc.)
            var targetControl = System.Windows.Forms.Control.FromChildHandle(message.hWnd);
            // FromChildHandle also searches parent windows; null means no Forms control owns the
            // handle.
            if (targetControl != null && targetControl.PreProcessMessage(ref winFormsMessage))
            {
                message.lResult = winFormsMessage.Result.ToInt32();
                return true;
            }

            // Neither filters nor a control handled it.
            return false;
        }
    }
}
