/*
 * Builds a printable and saveable preview of the employees in an online P60 upload, split into
 * those set to receive an online P60 and those not. Initialise takes a PrintP60ViewModelArgs and
 * builds two FlowDocuments from the same data and timestamp. DrawTable supplies each group's table
 * to prepareDocument. The print command paginates Document to the chosen printer's printable area.
 * The save command writes RTFDocument to an .rtf file the user picks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;

using ED.UI.Wrappers;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Input;


using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using GalaSoft.MvvmLight.Command;

namespace ED.UI
{
    /// <summary>
    /// Carries the employee wrappers to list. Initialise throws ArgumentException for any other
    /// argument type, including null.
    /// </summary>
    public class PrintP60ViewModelArgs
    {
        public IEnumerable<OnlineReportsEmployeeWrapper> P60s
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds two copies of the report built once in Initialise. Document is printed and RTFDocument
    /// is saved; the only difference is an extra blank paragraph after the heading in the RTF copy.
    /// </summary>
    public class PrintP60ViewModel : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// Both documents stay null until Initialise succeeds, so the Document and RTFDocument
        /// properties return null before then.
        /// </summary>
        private FlowDocument document;
        private FlowDocument rtfDocument;
        #endregion

        #region Constructor

        public PrintP60ViewModel(Druid.MVVM.WPF.Services.INavigationService ns) : base (ns)
        {
            PrintCommand = new RelayCommand(DoPrint);
            SaveCommand = new RelayCommand(DoSave);
            CloseCommand = new RelayCommand(DoClose);
        }

        /// <summary>
        /// The base Initialise runs only after the argument type check passes. Formatting the
        /// "dd/MM/yyyy HH:mm" timestamp once gives both copies an identical creation time.
        /// </summary>
        public override void Initialise<A>(IView view, A args)
        {
            var data = args as PrintP60ViewModelArgs;
            if (data != null)
            {
                base.Initialise(view, args);

                this.HeaderText = "Upload P60s Preview";

                string date = DateTime.Now.ToString("dd/MM/yyyy HH:mm");

                document = prepareDocument(data, false, date);
                rtfDocument = prepareDocument(data, true, date);

                EnableValidation(false);
            }
            else
                throw new ArgumentException("Expected PrintP60ViewModel as argument", "args");
        }

        #endregion

        #region Properties
        public ICommand PrintCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        #endregion

        #region Methods

        /// <summary>
        /// Builds one bordered table of employee rows and appends it to the given section. Each
        /// cell draws only its right and bottom edges, while the table draws the outer top and
        /// left, so neighbouring cells share a single half-point line instead of doubling it.
        /// </summary>
        private void DrawTable(Section section, IEnumerable<OnlineReportsEmployeeWrapper> P60s)
        {
            Thickness t = new Thickness(0, 0, 0.5, 0.5);
            SolidColorBrush brush = new SolidColorBrush(Colors.DarkGray);
            Table tbl = new Table { BorderThickness = new Thickness(0.5, 0.5, 0.5, 0.5), BorderBrush = brush, CellSpacing = 0 };

            // 6. define the table columns
            tbl.Columns.Add(new TableColumn());
            tbl.Columns.Add(new TableColumn());
            tbl.Columns.Add(new TableColumn());
            tbl.Columns.Add(new TableColumn());
            tbl.Columns.Add(new TableColumn());

            // 7. create a table row group
            tbl.RowGroups.Add(new TableRowGroup());

            // 8. a header row
            TableRow row = new TableRow();
            // This first row gets no cells, so it shows as a blank line above the title row.
            tbl.RowGroups[0].Rows.Add(row);

            // create the title row
            row = new TableRow();
            tbl.RowGroups[0].Rows.Add(row);
            row.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Reference")))) { BorderThickness = t, BorderBrush = brush });
            row.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Works No.")))) { BorderThickness = t, BorderBrush = brush });
            row.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Name")))) { BorderThickness = t, BorderBrush = brush });
            row.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Pay Frequency")))) { BorderThickness = t, BorderBrush = brush });
            row.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Department")))) { BorderThickness = t, BorderBrush = brush });
            row.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Cost Centre")))) { BorderThickness = t, BorderBrush = brush });

            // The filtered sequence passed in is enumerated here, producing one row per wrapper in
            // source order. A null text field prints as an empty cell because of the ?? ""
            // fallbacks, and Reference is formatted through string interpolation.
            foreach (var filteredData in P60s)
            {
                row = new TableRow();
                tbl.RowGroups[0].Rows.Add(row);
                row.Cells.Add(new TableCell(new Paragraph(new Run($"{ filteredData.Reference }"))) { BorderThickness = t, BorderBrush = brush });
                row.Cells.Add(new TableCell(new Paragraph(new Run(filteredData.WorksNumber ?? ""))) { BorderThickness = t, BorderBrush = brush });
                row.Cells.Add(new TableCell(new Paragraph(new Run(filteredData.FullName ?? ""))) { BorderThickness = t, BorderBrush = brush });
                row.Cells.Add(new TableCell(new Paragraph(new Run(filteredData.PayFrequencyText ?? ""))) { BorderThickness = t, BorderBrush = brush });
                row.Cells.Add(new TableCell(new Paragraph(new Run(filteredData.Department ?? ""))) { BorderThickness = t, BorderBrush = brush });
                row.Cells.Add(new TableCell(new Paragraph(new Run(filteredData.CostCentre ?? ""))) { BorderThickness = t, BorderBrush = brush });
            }

            section.Blocks.Add(tbl);
        }

        /// <summary>
        /// Returns a Tahoma 12pt document with a 14pt bold heading, then up to two sections. For
        /// example, three wrappers with two selected give a "set to receive" table of two rows and
        /// a "not set" table of one row. A group with no members gets no section, and null args or
        /// a null list give a heading-only document.
        /// </summary>
        private FlowDocument prepareDocument(PrintP60ViewModelArgs reportData, bool rtfOutput, string createdDate)
        {
            FlowDocument flowDocument = new FlowDocument();
            flowDocument.FontFamily = new FontFamily("Tahoma");
            flowDocument.FontSize = 12;

            // Add first group for report parameters
            Section sectionA = new Section();
            Paragraph paragraphHeader = new Paragraph { FontSize = 14 };
            // A tab separates the title from the creation date on the same line.
            paragraphHeader.Inlines.Add(new Bold(new Run("Upload P60s" + "\t" + "Created on " + createdDate)));
            sectionA.Blocks.Add(paragraphHeader);

            // Only the RTF copy gets this extra blank line under the heading.
            if (rtfOutput)
                sectionA.Blocks.Add(new Paragraph(new Run(System.Environment.NewLine)));

            flowDocument.Blocks.Add(sectionA);

            // Build data grouping
            if (reportData != null && reportData.P60s != null)
            {
                // Add each 'employee grouping' on a separate section
                if (reportData.P60s.Any(x => x.IsSelected))
                {
                    // IsSelected decides the group. Any and Where each enumerate P60s again, so
                    // the same sequence is read several times.
                    var selectionA = new Section();
                    selectionA.Blocks.Add(new Paragraph(new Bold(new Underline(new Run("Employees set to receive an Online P60")))));
                    DrawTable(selectionA, reportData.P60s.Where(e => e.IsSelected));

                    flowDocument.Blocks.Add(selectionA);
                }

                if (reportData.P60s.Any(x => !x.IsSelected))
                {
                    var selectionB = new Section();
                    selectionB.Blocks.Add(new Paragraph(new Bold(new Underline(new Run("Employees not set to receive an Online P60")))));
                    DrawTable(selectionB, reportData.P60s.Where(e => !e.IsSelected));

                    flowDocument.Blocks.Add(selectionB);
                }
            }

            return flowDocument;
        }

        #endregion

        #region FlowDocument Properties
        public FlowDocument Document
        {
            get { return document; }
        }

        public FlowDocument RTFDocument
        {
            get { return rtfDocument; }
        }
        #endregion

        #region Command Implementations

        /// <summary>
        /// Suggests a file in the user's Documents folder named with today's date as dd.MM.yyyy and
        /// saves RTFDocument as RTF. FileMode.Create overwrites any existing file of that name. Any
        /// exception, from the dialog, the write or opening the folder, ends in the same support
        /// message.
        /// </summary>
        private void DoSave()
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                sfd.FileName = "Upload P60s Report (" + DateTime.Now.ToString("dd.MM.yyyy") + ")";
                sfd.DefaultExt = ".rtf";
                sfd.Filter = "Rich Text Format (.rtf)|*.rtf";
                bool? result = sfd.ShowDialog();

                if (result == true)
                {
                    using (FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write))
                    {
                        // The range covers the whole RTF copy from start to end, so everything is
                        // written, including the blank spacing paragraph.
                        TextRange range = new TextRange(RTFDocument.ContentStart, RTFDocument.ContentEnd);
                        range.Save(fs, DataFormats.Rtf);

                        MessageBoxResult mbResult = MessageBox.Show("Report has been saved to " + Environment.NewLine
                            + sfd.FileName + "." + Environment.NewLine + Environment.NewLine
                            + "Go to location now?" + Environment.NewLine + "(click 'Yes' to open, 'No' to continue.)", "Upload P60s Report",
                            MessageBoxButton.YesNo, MessageBoxImage.Question);

                        if (mbResult == MessageBoxResult.Yes) // open location
                        {
                            System.IO.FileInfo fInfo = new System.IO.FileInfo(sfd.FileName);
                            // Process.Start on a directory path lets the shell open that folder.
                            Process.Start(fInfo.DirectoryName);
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("There was a problem saving this report" + Environment.NewLine +
                        "Please contact your local customer support representative", "Upload P60s Report",
                    MessageBoxButton.YesNo, MessageBoxImage.Stop);
            }
        }


        /// <summary>
        /// Prints Document only when the user confirms the print dialog. An exception anywhere in
        /// the dialog or printing is caught and nothing is shown.
        /// </summary>
        private void DoPrint()
        {
            try
            {
                PrintDialog pd = new PrintDialog();
                bool? result = pd.ShowDialog();

                if (result == true)
                {
                    // A FlowDocument paginates into several narrow columns per page by default. A
                    // column width far larger than any page forces one full-width column.
                    Document.ColumnWidth = 999999;

                    IDocumentPaginatorSource idp = Document;
                    DocumentPaginator dp = idp.DocumentPaginator;
                    // The paginator lays pages out to the printable area the selected printer
                    // reports.
                    dp.PageSize = new Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight);

                    // HeaderText is passed as the print job's description.
                    pd.PrintDocument(dp, HeaderText);
                }
            }
            catch (Exception)
            {
            }
        }

        private void DoClose()
        {
            // Asks the base class to close the view with a callback that does nothing with the
            // result.
            OnRequestClose(result => { });
        }

        #endregion

    }
}
