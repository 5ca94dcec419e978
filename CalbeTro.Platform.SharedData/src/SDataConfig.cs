/*
 * Exposes the SData service configuration as a COM-visible options add-in. The host reads Handle
 * to get a window handle for a dialog built over the SDataServiceConfig singleton, and Save
 * commits that dialog's edits.
 */
using System;
using System.Windows.Forms;
using CalbeTroPlatformInterfaces;
using Sage.SData.Service.Config;
using System.Runtime.InteropServices;
using CalbeTro.Platform.Common;

namespace CalbeTro.Platform.SharedData
{
    [ComVisible(true), Guid("EA286E06-CD00-4060-82B5-849216D457D6"), ProgId("DALRONO.16.Platform.SharedData.SDataConfig")]
    public class SDataConfig : ISBDConfigAddIn
    {
        private SDataServiceConfig config;
        private SDataConfigDlg dlg;
        private bool enabled = true;

        public int Handle
        {
            get
            {
                if ( Enabled )
                {
                    config = SDataServiceConfig.Instance;
                    // The dialog is built once and reused on later reads, so the host gets the
                    // same window each time.
                    if ( dlg == null )
                    {
                        dlg = new SDataConfigDlg( config );
                    }
                    return (int) dlg.Handle;
                }
                // Zero tells the host there is no window to show.
                return 0;
            }
        }

        public void Save()
        {
            // The dialog exists only after Handle has been read while enabled, so Save before that
            // does nothing.
            if (dlg != null)
                dlg.OK();
        }

        public void Load()
        {
            config.Load();
        }

        public string Help
        {
            get { return "SData_help.chm"; }
        }

        public string Name
        {
            get { return "CalbeTro.Platform.SharedData.SDataCfg"; }
        }

        public bool Enabled
        {
            get { return false; }
            set { enabled = value; }
        }
    }
}
