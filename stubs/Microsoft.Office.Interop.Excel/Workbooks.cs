// Stand-in for the Microsoft.Office.Interop.Excel primary interop assembly: the workbooks of
// the Excel application object.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        static int _lastNumber;

        internal List<Workbook> Items { get; } = new List<Workbook>();

        /// <summary>
        /// Adds an empty workbook named BookN with three sheets, as Excel does when no template
        /// is given.
        /// </summary>
        public Workbook Add(object Template)
        {
            var workbook = new Workbook("Book" + (++_lastNumber), 3);
            Items.Add(workbook);
            return workbook;
        }
    }
}
