/*
 * Builds an export error report for one provider and lets the user print it, save it as RTF or
 * close it. Initialise requires PrintEmployeeErrorsArguments and builds two FlowDocuments from
 * them with the same timestamp. Document is used on screen and for printing. RTFDocument adds
 * blank-line paragraphs and is the one saved to file. The commands only read these documents, so
 * Initialise must run before any command is used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.IO;
using AE.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using Microsoft.Win32;
using UK.Payroll.Common.Theme;

namespace AE.UI.ViewModels
{
	public class PrintEmployeeErrorsViewModel : ViewModelBase
	{
		/// <summary>
		/// Built once in Initialise; printing also changes its ColumnWidth.
		/// </summary>
		private FlowDocument document;
		/// <summary>
		/// Same content as document plus extra line-break paragraphs; only DoSave writes it out.
		/// </summary>
		private FlowDocument rtfDocument;
		/// <summary>
		/// Kept after Initialise for the header text and the default saved file name.
		/// </summary>
		private string providerName = "";

		public PrintEmployeeErrorsViewModel(INavigationService ns) : base(ns)
		{
			PrintCommand = new RelayCommand(DoPrint);
			SaveCommand = new RelayCommand(DoSave);
			CloseCommand = new RelayCommand(DoClose);
			
		}

		public override void Initialise<A>(IView view, A args)
		{
			// Any other argument type throws ArgumentException, and no document is built.
			if (args is PrintEmployeeErrorsArguments reportData)
			{
				providerName = reportData.ProviderName;
				base.Initialise(view, args);
				HeaderText = $"Unable to export files for {providerName}";
				// One timestamp is taken so both documents show the same creation time.
				string createdDate = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
				document = prepareDocument(reportData, false, createdDate);
				rtfDocument = prepareDocument(reportData, true, createdDate);

				EnableValidation(false);
			}
			else
			{
				throw new ArgumentException("Expected PrintEmployeeErrorsArguments as argument", nameof(args));
			}
		}

		public ICommand PrintCommand { get; private set; }
		public ICommand CloseCommand { get; private set; }
		public ICommand SaveCommand { get; private set; }

		/// <summary>
		/// Lays out the report in order: a title with the creation time, then a heading with an
		/// introduction, then general errors, then employee errors. The last two sections are added
		/// only when they have entries. When rtfOutput is true, a paragraph holding a line break
		/// follows most blocks, so the saved RTF gets that spacing and the on-screen copy does not.
		/// </summary>
		private FlowDocument prepareDocument(PrintEmployeeErrorsArguments reportData, bool rtfOutput, string createdDate)
		{
			FlowDocument doc = new FlowDocument();
			doc.FontFamily = new FontFamily("Tahoma");
			doc.FontSize = 12.0;

			// Title at top of page
			Section section = new Section();
			Paragraph title = new Paragraph();
			title.FontSize = 14;
			title.Inlines.Add(new Bold(new Run($"{reportData.ProviderName} Export Errors\t\tCreated on {createdDate}")));
			section.Blocks.Add(title);
			if (rtfOutput)
			{
				section.Blocks.Add(new Paragraph(new Run("\r\n")));
			}
			doc.Blocks.Add(section);

			section = new Section();
			Paragraph heading = new Paragraph();
			heading.FontSize = 14;
			heading.Inlines.Add(new Bold(new Run($"Unable to export files for {reportData.ProviderName}")));
			section.Blocks.Add(heading);
			if (rtfOutput)
			{
				section.Blocks.Add(new Paragraph(new Run("\r\n")));
			}
			
			Paragraph intro = new Paragraph();
			intro.Inlines.Add(new Run("Some errors have prevented VallaZo from creating the export files.\r\n You can review the errors below, then correct them in VallaZo."));
			section.Blocks.Add(intro);
			
			if (rtfOutput)
			{
				section.Blocks.Add(new Paragraph(new Run("\r\n")));
			}
			doc.Blocks.Add(section);

			List errorList = new List();
			if (reportData.GeneralErrors != null)
			{
				// Distinct removes repeated messages, so the same text reported three times
				// appears as one list item.
				foreach (string generalError in reportData.GeneralErrors.Distinct())
				{
					errorList.ListItems.Add(new ListItem(new Paragraph(new Run(generalError))));
				}
			}
			// A null or empty GeneralErrors leaves out the whole General Errors section.
			if (errorList.ListItems.Count > 0)
			{
				Section generalErrorSection = new Section();
				generalErrorSection.Blocks.Add(new Paragraph(new Bold(new Underline(new Run("General Errors")))));
				
				if (rtfOutput)
				{
					generalErrorSection.Blocks.Add(new Paragraph(new Run("\r\n")));
				}
				
				generalErrorSection.Blocks.Add(errorList);
				doc.Blocks.Add(generalErrorSection);

				if (rtfOutput)
				{
					// The section is already in doc, but because it is the same object it still
					// gains this trailing paragraph.
					generalErrorSection.Blocks.Add(new Paragraph(new Run("\r\n")));
				}
			}

			// With no employees in error, the Employee Errors section is left out.
			if (reportData.EmployeesInError.Count > 0)
			{
				Section employeeErrorSection = new Section();
				employeeErrorSection.Blocks.Add(new Paragraph(new Bold(new Underline(new Run("Employee Errors")))));

				if (rtfOutput)
				{
					employeeErrorSection.Blocks.Add(new Paragraph(new Run("\r\n")));
				}

				foreach (ExportEmployeeWrapper employee in reportData.EmployeesInError)
				{
					Paragraph employeeName = new Paragraph();
					employeeName.Inlines.Add(new Italic(new Run(employee.DisplayName)));
					// The reference, NI number and period start date follow the name in brackets;
					// the date uses the current culture's short date format.
					string details = $@"  (No.: {employee.Reference} NI: {employee.NINumber}";
					details += $@" Period Start Date: {employee.PeriodStartDate.ToString("d")}";
					details += ")";
					employeeName.Inlines.Add(new Italic(new Run(details)));
					employeeName.Inlines.Add(new LineBreak());
					// Splits on CRLF or LF and keeps empty entries. Example: "A\nB\nC" puts A on
					// the line under the name, with B and C in a list below it.
					string[] allErrorsForEmployee = employee.Error.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
					if (allErrorsForEmployee.GetLength(0) > 0)
					{
						employeeName.Inlines.Add(new Run(allErrorsForEmployee[0]));
						List employeeErrorsList = new List();
						for (int index = 1; index < allErrorsForEmployee.GetLength(0); index++)
						{
							employeeErrorsList.ListItems.Add(new ListItem(new Paragraph( new Run(allErrorsForEmployee[index]))));
						}

						employeeErrorSection.Blocks.Add(employeeName);
						if (rtfOutput)
						{
							employeeErrorSection.Blocks.Add(new Paragraph(new Run("\r\n")));
						}
						employeeErrorSection.Blocks.Add(employeeErrorsList);
						if (rtfOutput)
						{
							employeeErrorSection.Blocks.Add(new Paragraph(new Run("\r\n")));
						}
					}
					else
					{
						Paragraph errorDescription = new Paragraph();
						errorDescription.Margin = new Thickness(5, 0, 0, 0);
						errorDescription.Inlines.Add(new Run(employee.Error));

						employeeErrorSection.Blocks.Add(employeeName);
						employeeErrorSection.Blocks.Add(errorDescription);
					}
				}
				doc.Blocks.Add(employeeErrorSection);
			}

			return doc;
		}

	
		public FlowDocument Document
		{
			get { return document; }
		}

		public FlowDocument RTFDocument
		{
			get { return rtfDocument; }
		}

		

		private void DoSave()
		{
			try
			{
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				// The default name holds the provider name and today's date.
				sfd.FileName = $@"{providerName} Export Errors Report ({DateTime.Now.ToString("dd.MM.yyyy")})";
				sfd.DefaultExt = ".rtf";
				sfd.Filter = "Rich Text Format (.rtf)|*.rtf";
				bool? result = sfd.ShowDialog();
				if (result == true)
				{
					// FileMode.Create overwrites any existing file with the chosen name.
					using (FileStream file = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write))
					{
						// The range covers the whole RTF copy, which is written out in RTF format.
						TextRange range = new TextRange(RTFDocument.ContentStart, RTFDocument.ContentEnd);
						range.Save(file, DataFormats.Rtf);
						MessageBoxResult resultOpen = MessageBox.Show(
							$@"Report has been saved to {Environment.NewLine}{sfd.FileName}.{Environment.NewLine}{Environment.NewLine}Go to location now?{Environment.NewLine}(click 'Yes' to open, 'No' to continue.)", @"Export Errors Report",
							MessageBoxButton.YesNo, MessageBoxImage.Question);
						if (resultOpen == MessageBoxResult.Yes)
						{
							FileInfo fileInfo = new FileInfo(sfd.FileName);
							// Opens the folder holding the file, not the file itself.
							System.Diagnostics.Process.Start(fileInfo.DirectoryName);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure in the dialog, the write or the folder launch shows this message
				// instead of propagating.
				MessageBox.Show("There was a problem saving this report\r\nPlease contact your local customer support representative",
					@"Export Errors Report", MessageBoxButton.YesNo, MessageBoxImage.Error);
			}
		}

		private void DoPrint()
		{
			try
			{
				PrintDialog pd = new PrintDialog();
				if (pd.ShowDialog() == true)
				{
					// A very large column width keeps the FlowDocument in a single column across
					// the page, instead of splitting it into several columns when it is paginated.
					Document.ColumnWidth = 999999;
					IDocumentPaginatorSource idpSource = Document;
					DocumentPaginator paginator = idpSource.DocumentPaginator;
					// Pages are sized to the printer's printable area, and the header text becomes
					// the print job's description.
					paginator.PageSize = new Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight);
					pd.PrintDocument(paginator, HeaderText);
				}
			}
			catch (Exception ex)
			{
				// A print failure ends the command without a message.
				return;
			}
		}

		private void DoClose()
		{
			// Asks the view to close, passing an empty callback.
			OnRequestClose(result => { });
		}

		/// <summary>
		/// Help topic id, read from resources.
		/// </summary>
		public int HelpId => ResourceHelper.GetInt32(@"WebHelp.AutoEnrolment.Phasing.Print.EmployeeErrors");
	}
}
