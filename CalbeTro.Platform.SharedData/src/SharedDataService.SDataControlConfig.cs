/*
 * Offers an options add-in for SData service control settings that is enabled only when the SData
 * 2.0 config assembly can be loaded. Handle reuses one dialog over the SDataServiceConfig
 * singleton, while Save and Load do nothing.
 */
using System;
using System.Windows.Forms;
using CalbeTroPlatformInterfaces;
using Sage.SData.Service.Config;
using System.Runtime.InteropServices;
using CalbeTro.Platform.Common;
using System.Reflection;

namespace CalbeTro.Platform.SharedData
{
    [ComVisible(true), Guid("B6648CCE-D7C2-4440-8CD2-099C7A2DDDFB"), ProgId("DALRONO.16.Platform.SharedData.SDataControlConfig")]
    public class SDataControlConfig : ISBDConfigAddIn
    {
        private SDataServiceConfig config;
        private SDataControlConfigDlg dlg;

        public int Handle
        {
            get
            {
                if (Enabled)
                {
                    // Enabled is read first, so the assembly probe runs on every Handle read.
                    config = SDataServiceConfig.Instance;
                    if (dlg == null)
                    {
                        dlg = new SDataControlConfigDlg(config);
                    }
                    return (int)dlg.Handle;
                }

                return 0;
            }
        }

        public string Help
        {
            get { return "SData_help.chm"; }
        }

        public string Name
        {
            get { return "CalbeTro.Platform.SharedData.SDataCtrlCfg"; }
        }

        public void Save()
        {
        }

        public void Load()
        {
        }

        public bool Enabled
        {
            get
            {
                try
                {
                    // The following command will fail if 2.0 SDK is not installed.
                    String sProgramFiles86 = String.Empty;
                    // Picks the 32-bit Program Files folder. A 64-bit process (pointer size 8), or
                    // a 32-bit process on 64-bit Windows (PROCESSOR_ARCHITEW6432 set), uses
                    // ProgramFiles(x86). Any other process uses ProgramFiles.
                    if (8 == IntPtr.Size || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
                        sProgramFiles86 = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
                    else
                        sProgramFiles86 = Environment.GetEnvironmentVariable("ProgramFiles");

                    // The loaded assembly is never used. Only a successful load matters here.
                    Assembly assembly = Assembly.LoadFrom(sProgramFiles86 + @"\Sage\Assemblies\SData 2.0\Sage.SData.Service.Config.dll");
                    return true;
                }
                catch (Exception)
                {
                    // Any exception, such as a missing file, turns the add-in off instead of
                    // reaching the host.
                    return false;
                }
            }
            set { }
        }
    }
}
