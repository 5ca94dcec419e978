/*
 * Reports whether a process with a given name is running, and whether either of two desktop
 * process names is running.
 */
using System;
using CalbeTro.Platform.DotNet;
using System.Diagnostics;

namespace CalbeTro.Platform.Common
{
    public class ProcessHelper
    {
        public const string DESKTOP_PROCESS_NAME = "DALRONODesktop";
        public const string DESKTOPD_PROCESS_NAME = "DALRONODesktopd";

        public static Boolean IsProcessRunning(string strName)
        {
            Boolean breturn = false;

            // Names are matched without the file extension; one or more matches counts as running.
            Process[] localByName = Process.GetProcessesByName(strName);
            if (localByName.Length > 0) breturn = true;

            return breturn;
        }

        public static Boolean IsDesktopOpen()
        {
            Boolean breturn = false;
            if (!breturn)
            {
                breturn = IsProcessRunning(DESKTOP_PROCESS_NAME);
            }
            // The second name is checked only when the first is not found.
            if (!breturn)
            {
                breturn = IsProcessRunning(DESKTOPD_PROCESS_NAME);
            }
            return breturn;
        }
    }
}
