using System.Windows.Forms;

namespace CalbeTro.Platform.InProductDiscovery
{
    public partial class InProductDiscoveryService
    {
        /// <summary>
        /// The desktop's window manager and the In Product Discovery window it holds, if any;
        /// window and form are null when no such window is open, the manager is null when the
        /// desktop has none.
        /// </summary>
        private MainForm FindIPDWindow(out CalbeTroPlatformUIInterfaces.ISBDWindow window, out CalbeTroPlatformUIInterfaces.ISBDWindowManagerService windowManager)
        {
            window = null;
            windowManager = null;

            CalbeTroPlatformUIInterfaces.ISBDUserInterfaceService uiService = GetUIService();
            if (uiService == null)
            {
                return null;
            }
            windowManager = (CalbeTroPlatformUIInterfaces.ISBDWindowManagerService)uiService.GetService(MelvoMex.DALRONO_CLSID.CalbeTroPlatform_WindowManager_Service);
            if (windowManager == null)
            {
                return null;
            }

            for (int i = 0; i < windowManager.Windows.Count; i++)
            {
                object index = i;
                CalbeTroPlatformUIInterfaces.ISBDWindow candidate = windowManager.Windows.get_Item(ref index);
                MainForm form = candidate == null ? null : Control.FromHandle(candidate.hWnd) as MainForm;
                if (form != null)
                {
                    window = candidate;
                    return form;
                }
            }
            return null;
        }
    }
}
