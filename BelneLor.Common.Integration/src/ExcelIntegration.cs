/*
 * Exports tabular data to the spreadsheet application registered under APPLICATION_NAME through
 * late-bound COM automation, and offers a context menu that triggers the export. Clicking All or
 * Selected raises Send with an IntegrationArgs carrying the request type. Subscribers fill in
 * items, field names and captions, and unless they cancel, the items are flattened by reflection
 * into rows. SendData then starts the application, adds a workbook, takes its first sheet, writes
 * captions in row 1 and data from row 2, and makes the application visible. The COM type is looked
 * up once at construction, and the menu is exposed only when that lookup found a type.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BelneLor.Common.Integration.Interfaces;

#endregion

namespace BelneLor.Common.Integration {
	/// <summary>
	/// Summary description for ExcelIntegration.
	/// </summary>
#pragma warning disable CA1000
	[ProvideProperty("ExportedLists", typeof (Control))]
	public class ExcelIntegration : Component, IIntegrationInterface {
		#region References

		/// <summary>
		/// ProgID resolved by Initialize; no instance is created until an export runs.
		/// </summary>
		private const string APPLICATION_NAME = "Excel.Application";

		#endregion // References

		#region Variables

		private MenuItem allMenuItem;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// COM type resolved from the ProgID, or null when unregistered or lookup failed; null
		/// hides the menu and turns the row-based SendData into a no-op.
		/// </summary>
		private Type _excel;

		private ContextMenu integrationMenuStrip;

		private MenuItem selectedMenuItem;
		private MenuItem sendToMenuItem;

		#endregion

		#region Constructor

		public ExcelIntegration() {
			InitializeComponent();

			Initialize();
		}

		public ExcelIntegration(IContainer container) {
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			InitializeComponent();

			Initialize();
		}

		#endregion

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			var resources = new ComponentResourceManager(typeof (ExcelIntegration));
			integrationMenuStrip = new ContextMenu();
			sendToMenuItem = new MenuItem();
			allMenuItem = new MenuItem();
			selectedMenuItem = new MenuItem();
			//
			// integrationMenuStrip
			//
			integrationMenuStrip.MenuItems.AddRange(new[] {sendToMenuItem});
			//
			// sendToMenuItem
			//
			sendToMenuItem.MenuItems.AddRange(new[] {allMenuItem, selectedMenuItem});
			sendToMenuItem.Text = "&Excel";
			//
			// allMenuItem
			//
			allMenuItem.Text = "&All";
			allMenuItem.Click += allMenuItem_Click;
			//
			// selectedMenuItem
			//
			selectedMenuItem.Text = "&Selected";
			selectedMenuItem.Click += selectedMenuItem_Click;
		}

		#endregion

		#region Properties

		#region IIntegrationInterface Members

		ContextMenu IIntegrationInterface.InterfaceMenu {
			// Returns null when no COM type was found, so a caller can tell the integration is
			// unavailable and skip showing the menu.
			get { return _excel != null ? integrationMenuStrip : null; }
		}

		#endregion

		#endregion

		#region Events

		public event SendEventHandler Send;

		/// <summary>
		/// Without a subscriber nothing happens; after the event, export runs only if no handler
		/// set Cancel and both ExportItems and ExportFields were supplied, while Captions may stay
		/// null, which leaves row 1 empty.
		/// </summary>
		private void allMenuItem_Click(object sender, EventArgs e) {
			if (Send != null) {
				var args = new IntegrationArgs(RequestType.ALL_ITEMS);

				//Raise event
				Send(sender, args);

				//Check if anyone cancelled
				if (!args.Cancel) {
					if (args.ExportItems != null && args.ExportFields != null) {
						SendData(args.ExportItems, args.ExportFields, args.Captions);
					}
				}
			}
		}

		private void selectedMenuItem_Click(object sender, EventArgs e) {
			if (Send != null) {
				var args = new IntegrationArgs(RequestType.SELECTED_ITEMS);

				//Raise event
				Send(sender, args);

				//Check if anyone cancelled
				if (!args.Cancel) {
					if (args.ExportItems != null && args.ExportFields != null) {
						SendData(args.ExportItems, args.ExportFields, args.Captions);
					}
				}
			}
		}

		event SendEventHandler IIntegrationInterface.Send {
			remove { Send -= value; }
			
			add { Send += value; }
		}

		#endregion

		#region methods

		/// <summary>
		/// GetTypeFromProgID returns null for an unregistered ProgID; the catch also maps any
		/// lookup exception to null.
		/// </summary>
		private void Initialize() {
			try {
				_excel = Type.GetTypeFromProgID(APPLICATION_NAME);
			}
			catch (Exception) {
				_excel = null;
			}
		}

		public void SendData() {
		}

		/// <summary>
		/// Each field name must be a public property of every item's runtime type; for fields
		/// {"Name","Age"} and three items, this builds three object[2] rows in list order.
		/// </summary>
		public void SendData(ICollection exportList, string[] exportFields, string[] captions) {
			var formattedData = new ArrayList();
			foreach (object listObject in exportList) {
				var itemData = new object[exportFields.Length];
				var itemType = listObject.GetType();
				for (var j = 0; j < exportFields.Length; j++) {
					itemData[j] = itemType.GetProperty(exportFields[j]).GetValue(listObject, null);
				}
				formattedData.Add(itemData);
			}
			// ToArray with typeof(object[]) yields an object[][] that can be cast directly for the
			// row-based overload.
			SendData((object[][]) formattedData.ToArray(typeof (object[])), captions);
		}

		/// <summary>
		/// Any exception is caught and only its message written to the console. Objects are
		/// released innermost first: sheet, then workbook, then the application after it is made
		/// visible.
		/// </summary>
		public void SendData(object[][] exportData, string[] captions) {
			try {
				if (_excel != null) {
					var excelObject = StartExcel();

					if (excelObject != null) {
						var workBook = CreateWorkBook(excelObject);

						if (workBook != null) {
							var workSheet = CreateWorkSheet(workBook);

							if (workSheet != null) {
								ExportList(workSheet, exportData, captions);
							}
							// Runs even when the sheet is null; NAR swallows the exception
							// ReleaseComObject throws for null.
							NAR(workSheet);
						}

						NAR(workBook);

						FinishExcel(excelObject);

						NAR(excelObject);

						// Collect, wait for finalizers, collect again, so lingering runtime
						// callable wrappers are finalized and their COM references dropped.
						GC.Collect();
						GC.WaitForPendingFinalizers();
						GC.Collect();
					}
				}
			}
			catch (Exception oEr) {
				Console.WriteLine("Error Stack {0} ", oEr.Message);
			}
		}

		private object StartExcel() {
			var oExcelObject = Activator.CreateInstance(_excel);
			return oExcelObject;
		}

		/// <summary>
		/// Visible and UserControl set to true leave the application open and owned by the user
		/// after this code releases its reference.
		/// </summary>
		private void FinishExcel(object excelObject) {
			SetProperty(excelObject, "Visible", true);
			SetProperty(excelObject, "UserControl", true);
		}

		private object CreateWorkBook(object excelObject) {
			object workBook = null;
			var workBooks = GetProperty(excelObject, "Workbooks");

			if (workBooks != null) {
				workBook = InvokeMethod(workBooks, "Add");
			}
			// The Workbooks collection is released as soon as the new workbook is obtained.
			NAR(workBooks);
			return workBook;
		}

		private object CreateWorkSheet(object workBook) {
			object workSheet = null;
			if (workBook != null) {
				var workSheets = GetProperty(workBook, "Worksheets");

				if (workSheets != null) {
					// COM collections here are 1-based, so index 1 is the first sheet of the new
					// workbook.
					workSheet = GetProperty(workSheets, "Item", 1);
				}
				NAR(workSheets);
			}
			return workSheet;
		}

		/// <summary>
		/// ReleaseComObject decrements the wrapper's reference count; failures for null or non-COM
		/// arguments are ignored.
		/// </summary>
		private void NAR(object o) {
			try {
				Marshal.ReleaseComObject(o);
			}
			catch {
				// just catch the exception so that garbage collection can clean it up.
			}
			finally {
				o = null;
			}
		}


		/// <summary>
		/// The header is written lazily before the first row, so empty exportData leaves the sheet
		/// blank; data starts at row 2, so the third item lands in row 4.
		/// </summary>
		private void ExportList(object workSheet, object[][] exportData, string[] captions) {
			var headersWritten = false;
			if (workSheet != null) {
				var nRow = 2;
				//
				// Export Columns Data
				//
				foreach (var listItem in exportData) {
					if (!headersWritten) {
						WriteHeader(workSheet, captions);
						headersWritten = true;
					}

					WriteData(workSheet, nRow++, listItem);
				}
			}
		}

		private void WriteHeader(object oSheet, string[] exportFields) {
			var nCol = 1;
			if (exportFields != null) {
				foreach (var sExportField in exportFields) {
					SetCellValue(oSheet, 1, nCol++, sExportField);
				}
			}
		}

		/// <summary>
		/// Columns are 1-based; every value is written as its ToString text and nulls as empty
		/// strings, keeping later values in their columns.
		/// </summary>
		private void WriteData(object oSheet, int nRow, object[] exportItem) {
			var nCol = 1;
			if (exportItem != null) {
				foreach (var itemField in exportItem) {
					if (itemField != null) {
						SetCellValue(oSheet, nRow, nCol, itemField.ToString());
					}
					else {
						SetCellValue(oSheet, nRow, nCol, "");
					}
					nCol++;
				}
			}
		}

		private void SetCellValue(object oSheet, int Row, int Col, object Value) {
			// Cells is read as an indexed property with two arguments, returning the single cell
			// at Row and Col.
			var oCell = GetProperty(oSheet, "Cells", Row, Col);
			SetProperty(oCell, "Value", Value);
		}

		private void SetProperty(object obj, string sProperty, object oValue) {
			object[] sParam = {oValue};
			// InvokeMember on a COM object's runtime type dispatches by name through late binding,
			// so no interop assembly is needed.
			obj.GetType().InvokeMember(sProperty, BindingFlags.SetProperty, null, obj, sParam);
		}

		private object GetProperty(object obj, string sProperty, object oValue) {
			object[] sParam = {oValue};
			return obj.GetType().InvokeMember(sProperty, BindingFlags.GetProperty, null, obj, sParam);
		}

		private object GetProperty(object obj, string sProperty, object oValue1, object oValue2) {
			object[] sParam = {oValue1, oValue2};
			return obj.GetType().InvokeMember(sProperty, BindingFlags.GetProperty, null, obj, sParam);
		}

		private object GetProperty(object obj, string sProperty) {
			return obj.GetType().InvokeMember(sProperty, BindingFlags.GetProperty, null, obj, null);
		}

		private object InvokeMethod(object obj, string sProperty) {
			return obj.GetType().InvokeMember(sProperty, BindingFlags.InvokeMethod, null, obj, null);
		}

		private object InvokeMethod(object obj, string sProperty, object[] oParam) {
			return obj.GetType().InvokeMember(sProperty, BindingFlags.InvokeMethod, null, obj, oParam);
		}

		private object InvokeMethod(object obj, string sProperty, object oValue) {
			object[] sParam = {oValue};
			return obj.GetType().InvokeMember(sProperty, BindingFlags.InvokeMethod, null, obj, sParam);
		}

		#endregion
	}
#pragma warning restore CA1000

	#region Event Args

	/// <summary>
	/// Carries the request from the menu to Send subscribers and their answer back; Cancel comes
	/// from CancelEventArgs.
	/// </summary>
	public class IntegrationArgs : CancelEventArgs, IIntegrationArgs {
		private string[] _captions;
		private object[][] _exportData;
		private string[] _exportFields;
		private ICollection _exportList;
		private RequestType _requestType;

		public IntegrationArgs(RequestType requestType) { _requestType = requestType; }

		public RequestType RequestType { get { return _requestType; } }

		public ICollection ExportItems {
			get { return _exportList; }
			
			set { _exportList = value; }
		}

		public string[] ExportFields {
			get { return _exportFields; }
			
			set { _exportFields = value; }
		}

		public object[][] ExportData {
			get { return _exportData; }
			
			set { _exportData = value; }
		}

		public string[] Captions {
			get { return _captions; }
			
			set { _captions = value; }
		}

		#region IIntegrationArgs Members

		/// <summary>
		/// Explicit implementation forwards to the inherited Cancel so both views share one flag.
		/// </summary>
		bool IIntegrationArgs.Cancel {
			get { return Cancel; }
			
			set { Cancel = value; }
		}

		#endregion
	}

	#endregion
}
