using System.Windows.Forms;
using CalbeTroPlatformInterfaces;
using CalbeTroPlatformUIInterfaces;
using MelvoMex;
using CalbeTro.Platform.Support.UI;

namespace CalbeTro.Platform.Support
{
    partial class SupportServiceController
    {
        /// <summary>
        /// The support window among the application's desktop windows, with the desktop window
        /// that holds it; both null when there is none.
        /// </summary>
        private MainForm FindMainWindow(ISBDApplication app, out ISBDWindow win)
        {
            win = null;
            // A missing service means no window can be found, so the method returns null instead
            // of throwing.
            ISBDUserInterfaceService uiService = (ISBDUserInterfaceService)app.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
            if (uiService == null)
            {
                return null;
            }
            ISBDWindowManagerService winManager = (ISBDWindowManagerService)uiService.GetService(DALRONO_CLSID.CalbeTroPlatform_WindowManager_Service);
            if (winManager == null)
            {
                return null;
            }

            for (int i = 0; i < winManager.Windows.Count; i++)
            {
                // get_Item takes its index by reference as an object, so the int is boxed into a
                // local first.
                object oIndex = i;
                ISBDWindow candidate = winManager.Windows.get_Item(ref oIndex);
                // Control.FromHandle gives null for a handle that does not belong to a Windows
                // Forms control, so such windows are skipped.
                MainForm form = candidate == null ? null : Control.FromHandle(candidate.hWnd) as MainForm;
                if (form != null)
                {
                    win = candidate;
                    return form;
                }
            }
            return null;
        }
    }
}
