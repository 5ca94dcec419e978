/*
 * Path helpers shared by extraction, storage and lookup. They find a report's file name among its
 * query attributes and normalize paths through the Windows GetLongPathName call, uppercasing the
 * result so that short 8.3 forms and differing case map to one catalog key.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Sage.Query.Engine.Model;

namespace ReportSettingsStorage
{
    public interface IStorageUtilities
    {
        string GetPathToReport(IAttributes reportAttributes);
        string ConvertToLongPathName(string shortPathName);
    }

    public class ReportSettingsStorageUtilities : IStorageUtilities
    {
        public string GetPathToReport(IAttributes reportAttributes)
        {
            if (reportAttributes != null)
            {
                foreach (IAttribute queryAttribute in reportAttributes)
                {
                    // The first attribute named Filename, in any case, wins. Without one the
                    // method returns an empty string.
                    if (string.Compare(queryAttribute.Name, "Filename", true) == 0)
                    {
                        return ConvertToLongPathName(queryAttribute.Value.ToString().ToUpper());
                    }
                }
            }
            return string.Empty;
        }

        public string ConvertToLongPathName(string shortPathName)
        {
            // 255 characters is the buffer size that GetLongPathName receives as its length limit.
            StringBuilder longPathName = new StringBuilder(255);

            GetLongPathName(shortPathName, longPathName, longPathName.Capacity);

            return longPathName.ToString().ToUpper();
        }

        #region p/invokes

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern int GetLongPathName([MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder longPath, int longPathLength);

        #endregion
    }
}
