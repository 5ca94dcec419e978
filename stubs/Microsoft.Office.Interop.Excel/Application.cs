// Stand-in for the Microsoft.Office.Interop.Excel primary interop assembly (not served here, and
// Excel is not on this machine): the Excel application object that FPSViewer's CsvExportManager
// starts. Excel would show its workbooks when made visible; this stand-in writes each open
// workbook to a SpreadsheetML file in the temp folder instead.
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        Workbooks Workbooks { get; }
        bool Visible { get; set; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        readonly Workbooks _workbooks = new Workbooks();
        bool _visible;

        public Workbooks Workbooks
        {
            get { return _workbooks; }
        }

        /// <summary>
        /// Setting true writes every open workbook to %TEMP%\BookN.xml (SpreadsheetML).
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (!value)
                    return;
                foreach (Workbook workbook in _workbooks.Items)
                {
                    workbook.SaveAs(Path.Combine(Path.GetTempPath(), workbook.Name + ".xml"));
                }
            }
        }

        public void Quit()
        {
            _workbooks.Items.Clear();
            _visible = false;
        }
    }
}
