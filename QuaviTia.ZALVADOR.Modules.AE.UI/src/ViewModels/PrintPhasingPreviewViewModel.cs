/*
 * Builds a printable report that compares original and updated pension contribution percentages
 * for pension schemes and for employees, then lets the user print it, save it as RTF or close the
 * view. Initialise needs a PrintPhasingPreviewArguments and calls prepareDocument twice with the
 * same data and timestamp. The first call gives the on-screen and print copy; the second adds
 * blank spacer paragraphs and is the copy saved as RTF. DoPrint paginates Document to the chosen
 * printer's printable area, and DoSave writes RTFDocument through a TextRange. Both documents stay
 * null until Initialise succeeds.
 */
using AE.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using UK.Payroll.Common.Theme;

namespace AE.UI.ViewModels
{

    public class PrintPhasingPreviewViewModel : ViewModelBase
    {
        /// <summary>
        /// Display and print copy, built once in Initialise; DoPrint changes its ColumnWidth each
        /// time it prints.
        /// </summary>
        private FlowDocument document;
        /// <summary>
        /// Same content as document plus extra "\r\n" paragraphs around headings and tables; only
        /// DoSave reads it.
        /// </summary>
        private FlowDocument rtfDocument = null;

        public PrintPhasingPreviewViewModel(INavigationService ns)
            :base(ns)
        {
            // These RelayCommands have no CanExecute, so they are enabled at all times, even
            // before Initialise has built the documents.
            PrintCommand = new RelayCommand(DoPrint);
            SaveCommand = new RelayCommand(DoSave);
            CloseCommand = new RelayCommand(DoClose);
        }

        public override void Initialise<A>(IView view, A args)
        {
            // The as-cast gives null for any other argument type and for null, which leads to the
            // ArgumentException; base.Initialise is then never called.
            PrintPhasingPreviewArguments arguments = args as PrintPhasingPreviewArguments;
            if (null != arguments)
            {
                base.Initialise(view, args);
                this.HeaderText = "Phased Employee Preview";
                // One timestamp, as a 24-hour day/month/year time, is shared by both documents so
                // their titles match exactly.
                string createdDate = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                document = prepareDocument(arguments, false, createdDate);
                rtfDocument = prepareDocument(arguments, true, createdDate);
                base.EnableValidation(false);
            }
            else
                throw new ArgumentException("Expected PrintPhasingPreviewArguments as argument", "args");
        }

        public ICommand PrintCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Builds a title section, then a Pensions section only when PensionSchemes has items, then
        /// an Employees section only when Employees has items; with both lists empty the result
        /// holds only the title. Any() throws ArgumentNullException if either list is null, and the
        /// exception escapes Initialise. Each call returns a new, independent FlowDocument.
        /// </summary>
        private FlowDocument prepareDocument(PrintPhasingPreviewArguments reportData, bool rtfOutput, string createdDate)
        {
            // Shown in all four percentage cells of an employee flagged UnableToUpdate.
            string canNotUpdateString = "N/A";
            FlowDocument document = new FlowDocument();
            document.FontFamily = new System.Windows.Media.FontFamily("Tahoma");
            document.FontSize = 12;

            Section section = new Section();

            Paragraph titlePara = new Paragraph();
            titlePara.FontSize = 14;
            // A tab separates the heading from the creation text on the same bold line.
            titlePara.Inlines.Add(new Bold(new Run("Automatic Enrolment Phasing update" + "\t" + "Created on " + createdDate)));
            section.Blocks.Add(titlePara);

            if (rtfOutput)
            {
                // insert a space - WPF doesn't seem too happy with two just bringing up a table.
                section.Blocks.Add(new Paragraph(new Run("\r\n")));
            }
            document.Blocks.Add(section);

            // Each cell draws only its right and bottom edges, while the table's own 0.5 border
            // supplies the outer left and top edges. With CellSpacing 0 the cells meet, so each
            // interior line is drawn once and not doubled.
            Thickness cellThickness = new Thickness(0, 0, 0.5, 0.5);
            System.Windows.Media.SolidColorBrush cellBrush = new SolidColorBrush(Colors.DarkGray);

            // scheme details
            if (reportData.PensionSchemes.Any())
            {
                Section schemeSection = new Section();
                schemeSection.Blocks.Add(new Paragraph(new Bold(new Underline(new Run("Pensions")))));
                if (rtfOutput)
                {
                    // insert a space - WPF doesn't seem too happy with two just bringing up a table.
                    schemeSection.Blocks.Add(new Paragraph(new Run("\r\n")));
                }

                Table table = new Table()
                {
                    BorderThickness = new Thickness(0.5, 0.5, 0.5, 0.5),
                    BorderBrush = cellBrush,
                    CellSpacing = 0
                };
                // Five columns: scheme description, then original employer and employee, then
                // updated employer and employee.
                table.Columns.Add(new TableColumn());
                table.Columns.Add(new TableColumn());
                table.Columns.Add(new TableColumn());
                table.Columns.Add(new TableColumn());
                table.Columns.Add(new TableColumn());
                table.RowGroups.Add(new TableRowGroup());

                // First header row: a blank cell above the description, then "Original" and
                // "Updated" each spanning two columns, so 1 + 2 + 2 = 5 columns.
                TableRow headerRow = new TableRow();
                table.RowGroups[0].Rows.Add(headerRow);
                headerRow.Cells.Add(new TableCell(new Paragraph( new Bold( new Run(""))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                    
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Original"))))
                {
                    ColumnSpan = 2,
                    TextAlignment = TextAlignment.Center,
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Updated"))))
                {
                    ColumnSpan = 2,
                    TextAlignment = TextAlignment.Center,
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                // Second header row, reusing the variable, labels each of the five columns
                // individually.
                headerRow = new TableRow();
                table.RowGroups[0].Rows.Add(headerRow);

                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Scheme Description"))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Employer %"))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Employee %"))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Employer %"))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Employee %"))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });

                // One row per scheme. N2 gives two decimals with group separators in the current
                // culture, so 3 becomes "3.00" and 1234.5 becomes "1,234.50" in an English
                // culture; a null description shows as empty.
                foreach (PhasedPensionSchemeWrapper phasedScheme in reportData.PensionSchemes)
                {
                    TableRow row = new TableRow();
                    table.RowGroups[0].Rows.Add(row);
                    row.Cells.Add(new TableCell(new Paragraph(new Run(phasedScheme.SchemeDescription ?? "")))
                    {
                        BorderThickness = cellThickness,
                        BorderBrush = cellBrush
                    });

                    row.Cells.Add(new TableCell(new Paragraph(new Run(string.Format("{0:N2}", phasedScheme.OriginalEmployerContribution ))))
                    {
                        BorderThickness = cellThickness,
                        BorderBrush = cellBrush
                    });
                    row.Cells.Add(new TableCell(new Paragraph(new Run(string.Format("{0:N2}", phasedScheme.OriginalEmployeeContribution ))))
                    {
                        BorderThickness = cellThickness,
                        BorderBrush = cellBrush
                    });

                    row.Cells.Add(new TableCell(new Paragraph(new Run(string.Format("{0:N2}", phasedScheme.EmployerContribution ))))
                    {
                        BorderThickness = cellThickness,
                        BorderBrush = cellBrush
                    });
                    row.Cells.Add(new TableCell(new Paragraph(new Run(string.Format("{0:N2}", phasedScheme.EmployeeContribution ))))
                    {
                        BorderThickness = cellThickness,
                        BorderBrush = cellBrush
                    });

                }
                schemeSection.Blocks.Add(table);
                document.Blocks.Add(schemeSection);

                // This spacer is added after schemeSection is already in the document; because the
                // section object is shared, the spacer still appears at the end of the Pensions
                // section in the RTF copy.
                if (rtfOutput)
                {
                    // insert a space - WPF doesn't seem too happy with two just bringing up a table.
                    schemeSection.Blocks.Add(new Paragraph(new Run("\r\n")));
                }
            }

            // employee details
            if (reportData.Employees.Any())
            {
                Section empSection = new Section();
                empSection.Blocks.Add(new Paragraph(new Bold(new Underline(new Run("Employees")))));
                if (rtfOutput)
                {
                    // insert a space - WPF doesn't seem too happy with two just bringing up a table.
                    empSection.Blocks.Add(new Paragraph(new Run("\r\n")));
                }

                Table table = new Table()
                {
                    BorderThickness = new Thickness(0.5, 0.5, 0.5, 0.5),
                    BorderBrush = cellBrush,
                    CellSpacing = 0
                };
                table.Columns.Add(new TableColumn());
                table.Columns.Add(new TableColumn());
                table.Columns.Add(new TableColumn());
                table.Columns.Add(new TableColumn());
                table.Columns.Add(new TableColumn());
                table.RowGroups.Add(new TableRowGroup());

                // Two blank header cells sit above Name and Scheme Description, then "Original"
                // and "Updated" span two each, so the header covers the six cells that each data
                // row fills.
                TableRow headerRow = new TableRow();
                table.RowGroups[0].Rows.Add(headerRow);
                headerRow.Cells.Add(new TableCell(new Paragraph( new Bold( new Run(""))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                    
                });
                headerRow.Cells.Add(new TableCell(new Paragraph( new Bold( new Run(""))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                    
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Original"))))
                {
                    ColumnSpan = 2,
                    TextAlignment = TextAlignment.Center,
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Updated"))))
                {
                    ColumnSpan = 2,
                    TextAlignment = TextAlignment.Center,
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                headerRow = new TableRow();
                table.RowGroups[0].Rows.Add(headerRow);

                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Name"))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Scheme Description"))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Employer %"))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Employee %"))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Employer %"))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });
                headerRow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run("Employee %"))))
                {
                    BorderThickness = cellThickness,
                    BorderBrush = cellBrush
                });

                foreach (PhasedEmployeeWrapper phasedEmp in reportData.Employees)
                {
                    TableRow row = new TableRow();
                    table.RowGroups[0].Rows.Add(row);
                    row.Cells.Add(new TableCell(new Paragraph(new Run(phasedEmp.Name ?? "")))
                    {
                        BorderThickness = cellThickness,
                        BorderBrush = cellBrush
                    });
                    row.Cells.Add(new TableCell(new Paragraph(new Run(phasedEmp.SchemeDescription ?? "")))
                    {
                        BorderThickness = cellThickness,
                        BorderBrush = cellBrush
                    });
                    // When UnableToUpdate is set, all four percentage cells read "N/A"; the name
                    // and scheme columns are still filled.
                    row.Cells.Add(new TableCell(new Paragraph(new Run( (phasedEmp.UnableToUpdate) ? (canNotUpdateString ?? "") : String.Format("{0:N2}", phasedEmp.OriginalEmployerContribution )))) 
                    { 
                        BorderThickness = cellThickness,
                        BorderBrush = cellBrush 
                    });
                    row.Cells.Add(new TableCell(new Paragraph(new Run( (phasedEmp.UnableToUpdate) ? (canNotUpdateString ?? "") : String.Format("{0:N2}", phasedEmp.OriginalEmployeeContribution )))) 
                    { 
                        BorderThickness = cellThickness,
                        BorderBrush = cellBrush 
                    });
                    row.Cells.Add(new TableCell(new Paragraph(new Run( (phasedEmp.UnableToUpdate) ? (canNotUpdateString ?? "") : String.Format("{0:N2}", phasedEmp.EmployerContribution )))) 
                    { 
                        BorderThickness = cellThickness,
                        BorderBrush = cellBrush 
                    });
                    row.Cells.Add(new TableCell(new Paragraph(new Run( (phasedEmp.UnableToUpdate) ? (canNotUpdateString ?? "") : String.Format("{0:N2}", phasedEmp.EmployeeContribution )))) 
                    { 
                        BorderThickness = cellThickness,
                        BorderBrush = cellBrush 
                    });
                }
                empSection.Blocks.Add(table);
                document.Blocks.Add(empSection);
            }

            return document;
        }

        /// <summary>
        /// Null until Initialise has run with valid arguments.
        /// </summary>
        public FlowDocument Document
        {
            get { return document; }
        }

        public FlowDocument RTFDocument
        {
            get
            {
                return rtfDocument;
            }

        }

        /// <summary>
        /// Offers the user's Documents folder and a name with the current date as day.month.year;
        /// cancelling the dialog does nothing. FileMode.Create overwrites an existing file. After
        /// the RTF is written, the confirmation is shown inside the using block, so the stream
        /// stays open until the user answers. Answering Yes opens the file's folder through the
        /// shell.
        /// </summary>
        private void DoSave()
        {
            try
            {
                // Configure save file dialog box
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dlg.FileName = "Phasing Preview Report (" + DateTime.Now.ToString("dd.MM.yyyy") + ")";
                dlg.DefaultExt = ".rtf";
                dlg.Filter = "Rich Text Format (.rtf)|*.rtf";

                // Show save file dialog box
                var result = dlg.ShowDialog();
                if (result.GetValueOrDefault())
                {    // Save document
                    using (FileStream fs = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write))
                    {
                        TextRange t = new TextRange(RTFDocument.ContentStart, RTFDocument.ContentEnd);
                        t.Save(fs, DataFormats.Rtf);
                        if (MessageBox.Show(
                                "Report has been saved to " + Environment.NewLine +
                                dlg.FileName + "." + Environment.NewLine + Environment.NewLine +
                                "Go to location now?" + Environment.NewLine +
                                "(click 'Yes' to open, 'No' to continue.)",
                                "Phasing Preview Report",
                                MessageBoxButton.YesNo,
                                MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            FileInfo file = new FileInfo(dlg.FileName);
                            System.Diagnostics.Process.Start(file.DirectoryName);
                        }

                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the dialog, file access, RTF serialisation or opening the
                // folder ends up here; the reply to this Yes/No box is not used.
                MessageBox.Show("There was a problem saving this report\r\nPlease contact your local customer support representative", "Phasing Changes Report", MessageBoxButton.YesNo, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Prints Document, not RTFDocument; every exception is swallowed, so a failed print gives
        /// no feedback.
        /// </summary>
        private void DoPrint()
        {
            try
            {


                // Configure print dialog box
                PrintDialog dlg = new PrintDialog();

                // Show print dialog box
                var result = dlg.ShowDialog();

                // Setting ColumnWidth very large makes the FlowDocument lay out as one column
                // across the page instead of several. PageSize is then set to the printable area,
                // and HeaderText becomes the print job description.
                if (result.GetValueOrDefault())
                {
                    // Print document
                    Document.ColumnWidth = 999999;
                    IDocumentPaginatorSource idpSource = Document;
                    DocumentPaginator paginator = idpSource.DocumentPaginator;
                    paginator.PageSize = new Size(dlg.PrintableAreaWidth, dlg.PrintableAreaHeight);
                    dlg.PrintDocument(paginator, HeaderText);
                }

            }
            catch (Exception)
            {
            }
        }


        private void DoClose()
        {
            // Requests closing with a callback that does nothing.
            base.OnRequestClose((result) => { });
        }

        public int HelpId
        {
            get
            {
                // The help topic number is read from resources under this key on each get.
                return ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Phasing.Print.Preview");
            }
        }	
	}
}
