/*
 * Dialog form that wraps a ReportBrowser control with Print and Cancel buttons. It tracks the
 * selected report path and enables Print only while a file is selected. It also holds a
 * selection-only flag and a native printer pointer that callers set on the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Model;

namespace TelvaRel
{
	public partial class CSimpleReportBrowser : Form
	{
		private ReportBrowser reportBrowser1;
		private Button btnPrint;
		private Button btnCancel;
		private System.ComponentModel.Container components;
		private bool m_bReportSelectionOnly;
		private string m_strSelectedReport;
		private unsafe IReportPrinter* m_printer;

		public unsafe CSimpleReportBrowser()
		{
			bool flag1 = false;
			try
			{
				this.InitializeComponent();
				this.m_bReportSelectionOnly = false;
				this.m_printer = null;
				this.m_strSelectedReport = "";
				flag1 = true;
			}
			finally
			{
				// If InitializeComponent throws, flag1 stays false and the partly built form is
				// disposed before the exception propagates.
				if (!flag1)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			System.ComponentModel.Container container1 = this.components;
			if (container1 != null)
			{
				((IDisposable) container1).Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Lays the form out in designer style. Cancel is both the form's CancelButton and sets
		/// DialogResult.Cancel, so pressing Escape closes the dialog with that result.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager1 = new ComponentResourceManager(typeof(CSimpleReportBrowser));
			this.reportBrowser1 = new ReportBrowser();
			this.btnPrint = new Button();
			this.btnCancel = new Button();
			base.SuspendLayout();
			this.reportBrowser1.AllowChangeDataSourceInBatchReport = false;
			this.reportBrowser1.AllowCreateAndEditReports = false;
			this.reportBrowser1.Anchor = (AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom);
			this.reportBrowser1.Asynchronous = true;
			this.reportBrowser1.CreateBatchReportOnNew = false;
			this.reportBrowser1.Location = new Point(12, 12);
			this.reportBrowser1.MinimumSize = new Size(553, 299);
			this.reportBrowser1.Name = "reportBrowser1";
			this.reportBrowser1.ShowContextMenu = false;
			this.reportBrowser1.ShowCustomReportSettings = false;
			this.reportBrowser1.Size = new Size(922, 572);
			this.reportBrowser1.strMiscFolderName = "Miscellaneous";
			this.reportBrowser1.TabIndex = 0;
			this.reportBrowser1.SelectedFileChanged += new EventHandler(this.reportBrowser1_SelectedFileChanged);
			this.btnPrint.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnPrint.Enabled = false;
			this.btnPrint.Location = new Point(778, 590);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new Size(75, 23);
			this.btnPrint.TabIndex = 1;
			this.btnPrint.Text = "Print";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
			this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(859, 590);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(946, 622);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnPrint);
			base.Controls.Add(this.reportBrowser1);
			this.Icon = (Icon) componentResourceManager1.GetObject("$this.Icon");
			this.MinimumSize = new Size(722, 460);
			this.Name = "CSimpleReportBrowser";
			this.ShowIcon = false;
			this.Text = "Report Browser";
			base.ResumeLayout(false);
		}

		public ReportBrowser ReportBrowser => this.reportBrowser1;

		public bool ReportSelectionOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get => this.m_bReportSelectionOnly;

			[param: MarshalAs(UnmanagedType.U1)]
			set => this.m_bReportSelectionOnly = value;
		}

		public string SelectedReport => this.m_strSelectedReport;

		public unsafe IReportPrinter* ReportPrinter
		{
			set => this.m_printer = value;
		}

		private void reportBrowser1_SelectedFileChanged(object sender, EventArgs e)
		{
			ReportBrowser reportBrowser = this.ReportBrowser;
			if (reportBrowser != null)
			{
				string selectedFilePath = reportBrowser.SelectedFilePath;

				this.m_strSelectedReport = selectedFilePath;
				// Print is enabled only for a non-empty path, and clearing the selection disables
				// it again.
				if (!string.IsNullOrEmpty(selectedFilePath))
				{
					this.btnPrint.Enabled = true;
				}
				else
				{
					this.btnPrint.Enabled = false;
				}
			}

			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				// The finally block runs base.Dispose(true) even though the try returns, and also
				// when disposing the components throws.
				try
				{
					this.DisposeComponents();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}

			base.Dispose(false);
		}
	}
}
