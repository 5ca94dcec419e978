using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace FPSViewer
{
	/// <summary>
	/// When FilePath or FileName is empty, FullFilePath falls back to a desktop file named from
	/// Category and the current time, and it is built anew on every read.
	/// </summary>
	public class ExportOptions
    {
        static string _defaultFilePath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

        public string FilePath { get; set; }
        public string FileName { get; set; }
        public string FullFilePath
        {
            get
            {
                if (string.IsNullOrEmpty(FilePath) || string.IsNullOrEmpty(FileName))
                    return Path.Combine(_defaultFilePath, string.Format("FPS_summary_{0}_{1: yyyyMMddHHmmss}.csv", Category, DateTime.Now));
                return Path.Combine(FilePath, FileName);
            }
        }
        public string Category { get; set; }
    }

    public class CsvExportManager
    {
        public ExportOptions Options { get; set; }

        public CsvExportManager()
        {
            Options = new ExportOptions();
        }

        /// <summary>
        /// Exports a summary of the object's properties to Microsoft Excel if the user can export 
        /// to Excel or as a CSV file.
        /// </summary>
        public void Export(IExportable exportable)
        {
            // Excel is used only when the registry reports a version of 11 or higher. Otherwise
            // the summary goes to a CSV file.
            if (CanExportToExcel())
            {
                ExportToExcel(exportable);
            }
            else
            {
                ExportToCSV(exportable);
            }
        }

        /// <summary>
        /// Determines if Excel is not registered on this machine.
        /// </summary>
        public bool ExcelNotInstalled()
        {
            // This checks only for the ProgID key. CanExportToExcel also requires a CurVer entry
            // with a numeric suffix.
            return (Registry.ClassesRoot.OpenSubKey("Excel.Application") == null);
        }

        /// <summary>
        /// Exports a summary of the object's properties to a CSV file and opens it.
        /// </summary>
        void ExportToCSV(IExportable exportable)
        {
            if (exportable == null)
            {
                throw new ArgumentNullException("exportable");
            }

            if (Options == null)
            {
                throw new ArgumentNullException("options");
            }

            StringBuilder sb = new StringBuilder();

            //Add the headers first.
            foreach (string str in exportable.Headers)
            {
                // Every field is quoted and its quotes are doubled, so a "b" becomes "a ""b""".
                sb.AppendFormat("\"{0}\",", str.Replace("\"", "\"\"").Trim());
            }

            //Add the report info elements.
            int columnCount = exportable.ValueRows.Count();
            if (columnCount > 0)
            {
                sb.AppendLine();   
            }
            for (int i = 0; i < columnCount; i++)
            {
                foreach (string item in exportable.ValueRows.ElementAt(i))
                {
                    sb.AppendFormat("\"{0}\",", item.Replace("\"", "\"\""));
                }
                //Don't append a new line if its the last row.
                if (i != columnCount - 1)
                {
                    sb.AppendLine();
                }
            }

            //Make sure the file has a .csv extension.
            if (!Path.GetExtension(Options.FullFilePath).Equals(".csv", StringComparison.InvariantCultureIgnoreCase))
            {
                Options.FileName = Path.ChangeExtension(Options.FileName, "csv");
            }

            // Trimming commas drops the separator after the final field. Earlier rows keep theirs
            // before the line break. UTF-8 encoding keeps all characters.
            string fullFilePath = Options.FullFilePath;
            File.WriteAllText(fullFilePath, sb.ToString().Trim(new char[] { ',' }), Encoding.UTF8);
            // The shell opens the file in whatever application is associated with .csv. Disposing
            // the Process does not close it.
            using (Process p = new Process())
            {
                p.StartInfo.FileName = fullFilePath;
                p.Start();
            }
        }

        /// <summary>
        /// Determines if the user can export to Excel.
        /// </summary>
        bool CanExportToExcel()
        {
            RegistryKey key = Registry.ClassesRoot.OpenSubKey("Excel.Application");
            if (key == null)
                return false;

            var subKey = key.OpenSubKey("CurVer");
            if (subKey == null || subKey.ValueCount < 1)
                return false;

            string value = (string)subKey.GetValue("");
            if (value == null)
                return false;
            // The text after the last dot is the version, e.g. "Excel.Application.14" gives 14.
            // With no dot, the whole value is parsed.
            string excelVersion = value.Substring(value.LastIndexOf(".") + 1);

            int version = 0;
            if (!int.TryParse(excelVersion, out version))
                return false;

            return (version >= 11); //11 is Excel 2003, 12 is 2007, 14 is 2010.
        }

        /// <summary>
        /// Exports a summary of the object's properties to Microsoft Excel.
        /// </summary>
        void ExportToExcel(IExportable exportable)
        {
            Application excel = null;

            try
            {
                excel = new ApplicationClass();
                int rowIdx = 1; int colIdx = 1;

                if (exportable == null)
                {
                    throw new ArgumentNullException("exportable");
                }

                if (Options == null)
                {
                    throw new ArgumentNullException("options");
                }

                Workbook wb = excel.Workbooks.Add(Type.Missing);
                // The new workbook may hold several sheets. All but the first are deleted.
                while (wb.Sheets.Count > 1)
                {
                    ((Worksheet)wb.Sheets[wb.Sheets.Count]).Delete();
                }

                Worksheet ws = (Worksheet)wb.Sheets[1];
                foreach (string str in exportable.Headers)
                {
                    // An empty header leaves its cell blank but still advances colIdx, so
                    // headers stay over their value columns, which always start at 1.
                    if (str.Length > 0)
                    {
                        ws.Cells[rowIdx, colIdx] = str.Trim();
                    }
                    colIdx++;
                }

                var valueRows = exportable.ValueRows;
                int columnCount = valueRows.Count();
                if (columnCount > 0)
                {
                    rowIdx++;
                }
                for (int i = 0; i < columnCount; i++)
                {
                    colIdx = 1;
                    foreach (string item in valueRows.ElementAt(i))
                    {
                        ws.Cells[rowIdx, colIdx++] = item.Trim();
                    }
                    rowIdx++;
                }

                ws.get_Range("a1", Type.Missing).EntireRow.EntireColumn.AutoFit();
                // Excel stays open for the user. Its only Quit is in the catch block, which does
                // not rethrow.
                excel.Visible = true;
            }
            catch
            {
                if (excel != null)
                {
                    excel.Quit();
                    releaseObject(excel);
                }
            }
        }

        private void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
        }
    }
}
