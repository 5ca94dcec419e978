/*
 * Collects list print options from the user: which rows to print, a start and end range, and page
 * orientation. Each choice is written straight into a ListPrintController as the user changes it.
 * The print, preview and settings buttons then call that controller. The controller-taking
 * constructor stores the controller before it syncs the radio buttons, and every handler that
 * reads or writes _oController depends on that order. Each non-empty handler catches exceptions
 * and passes them to ExceptionManager.HandleUnexpectedException, so a failure is reported and the
 * dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BelneLor.Common.Exceptions;
using BelneLor.Common.Integration;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Provides a form for choosing list print options.
	/// </summary>
	public class ListPrintForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// This leaves _oController null, so any handler that reaches the controller throws, and
		/// that exception goes to the exception manager.
		/// </summary>
		public ListPrintForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chaining to the parameterless constructor builds the controls first, so the
		/// controller-driven setup below has buttons to check and enable.
		/// </summary>
		public ListPrintForm(ListPrintController controller) : this()
		{
			_oController = controller;
			// Checking Print Visible fires printRadioButton_CheckedChanged, which sets the
			// controller's PrintOptions to VisibleRows. _oController must therefore be assigned
			// before this call.
			ConfigurePrintRadioButtons();

			//readjust the defaults
			ConfigureOrientationRadioButtons();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The disposing flag is true only on an explicit Dispose call, so the designer
			// container is released there and left alone when running from a finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

			this.mainPanel = new BelneLor.Common.Controls.Panel();
			this.groupBox1 = new BelneLor.Common.Controls.GroupBox();
			this.rangePanel = new BelneLor.Common.Controls.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.portraitRadioButton = new RadioButton();
			this.landscapeRadioButton = new RadioButton();
			this.endMaskedTextBox = new BelneLor.Common.Controls.MaskedTextBox();
			this.label1 = new BelneLor.Common.Controls.Label();
			this.startMaskedTextBox = new BelneLor.Common.Controls.MaskedTextBox();
			this.printSelectedRadioButton = new BelneLor.Common.Controls.RadioButton();
			this.printAllRadioButton = new BelneLor.Common.Controls.RadioButton();
			this.printVisibleRadioButton = new BelneLor.Common.Controls.RadioButton();
			this.printRangeRadioButton = new BelneLor.Common.Controls.RadioButton();
			this.buttonPanel = new BelneLor.Common.Controls.ButtonPanel();
			this.printButton = new BelneLor.Common.Controls.Button();
			this.printPreviewButton = new BelneLor.Common.Controls.Button();
			this.printSettingsButton = new BelneLor.Common.Controls.Button();
			this.cancelButton = new BelneLor.Common.Controls.Button();
			this.mainPanel.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.rangePanel.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.groupBox1);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.DockPadding.Bottom = 10;
			this.mainPanel.Location = new System.Drawing.Point(10, 10);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(316, 138);
			this.mainPanel.TabIndex = 3;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rangePanel);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(316, 128);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Options";
			// 
			// rangePanel
			// 
			this.rangePanel.Controls.Add(this.panel1);
			this.rangePanel.Controls.Add(this.endMaskedTextBox);
			this.rangePanel.Controls.Add(this.label1);
			this.rangePanel.Controls.Add(this.startMaskedTextBox);
			this.rangePanel.Controls.Add(this.printSelectedRadioButton);
			this.rangePanel.Controls.Add(this.printAllRadioButton);
			this.rangePanel.Controls.Add(this.printVisibleRadioButton);
			this.rangePanel.Controls.Add(this.printRangeRadioButton);
			this.rangePanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.rangePanel.Location = new System.Drawing.Point(3, 17);
			this.rangePanel.Name = "rangePanel";
			this.rangePanel.Size = new System.Drawing.Size(309, 108);
			this.rangePanel.TabIndex = 9;
			this.rangePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.rangePanel_Paint);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.portraitRadioButton);
			this.panel1.Controls.Add(this.landscapeRadioButton);
			this.panel1.Location = new System.Drawing.Point(123, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(149, 61);
			this.panel1.TabIndex = 15;
			// 
			// portraitRadioButton
			// 
			this.portraitRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.portraitRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.portraitRadioButton.Location = new System.Drawing.Point(10, 9);
			this.portraitRadioButton.Name = "portraitRadioButton";
			this.portraitRadioButton.Size = new System.Drawing.Size(67, 18);
			this.portraitRadioButton.TabIndex = 13;
			this.portraitRadioButton.TabStop = true;
			this.portraitRadioButton.Text = "Portrait";
			this.portraitRadioButton.Value = null;
			this.portraitRadioButton.CheckedChanged += new System.EventHandler(this.portraitRadioButton_CheckedChanged);
			// 
			// landscapeRadioButton
			// 
			this.landscapeRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.landscapeRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.landscapeRadioButton.Location = new System.Drawing.Point(10, 33);
			this.landscapeRadioButton.Name = "landscapeRadioButton";
			this.landscapeRadioButton.Size = new System.Drawing.Size(82, 18);
			this.landscapeRadioButton.TabIndex = 12;
			this.landscapeRadioButton.TabStop = true;
			this.landscapeRadioButton.Text = "Landscape";
			this.landscapeRadioButton.Value = null;
			this.landscapeRadioButton.CheckedChanged += new System.EventHandler(this.landscapeRadioButton_CheckedChanged);
			// 
			// endMaskedTextBox
			// 
			this.endMaskedTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.endMaskedTextBox.Enabled = false;
			this.endMaskedTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.endMaskedTextBox.Location = new System.Drawing.Point(214, 76);
			this.endMaskedTextBox.Name = "endMaskedTextBox";
			this.endMaskedTextBox.Size = new System.Drawing.Size(54, 21);
			this.endMaskedTextBox.TabIndex = 14;
			this.endMaskedTextBox.Text = "";
			this.endMaskedTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.endMaskedTextBox_Validating);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(192, 82);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(14, 17);
			this.label1.TabIndex = 13;
			this.label1.Text = "to";
			this.label1.ToolTip = "";
			// 
			// startMaskedTextBox
			// 
			this.startMaskedTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.startMaskedTextBox.Enabled = false;
			this.startMaskedTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.startMaskedTextBox.Location = new System.Drawing.Point(128, 76);
			this.startMaskedTextBox.Name = "startMaskedTextBox";
			this.startMaskedTextBox.Size = new System.Drawing.Size(54, 21);
			this.startMaskedTextBox.TabIndex = 12;
			this.startMaskedTextBox.Text = "";
			this.startMaskedTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.startMaskedTextBox_Validating);
			// 
			// printSelectedRadioButton
			// 
			this.printSelectedRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.printSelectedRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.printSelectedRadioButton.Location = new System.Drawing.Point(18, 56);
			this.printSelectedRadioButton.Name = "printSelectedRadioButton";
			this.printSelectedRadioButton.Size = new System.Drawing.Size(97, 18);
			this.printSelectedRadioButton.TabIndex = 6;
			this.printSelectedRadioButton.TabStop = true;
			this.printSelectedRadioButton.Text = "Print Selected";
			this.printSelectedRadioButton.Value = null;
			this.printSelectedRadioButton.CheckedChanged += new System.EventHandler(this.printRadioButton_CheckedChanged);
			// 
			// printAllRadioButton
			// 
			this.printAllRadioButton.Checked = true;
			this.printAllRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.printAllRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.printAllRadioButton.Location = new System.Drawing.Point(18, 8);
			this.printAllRadioButton.Name = "printAllRadioButton";
			this.printAllRadioButton.Size = new System.Drawing.Size(67, 18);
			this.printAllRadioButton.TabIndex = 4;
			this.printAllRadioButton.TabStop = true;
			this.printAllRadioButton.Text = "Print All";
			this.printAllRadioButton.Value = null;
			this.printAllRadioButton.CheckedChanged += new System.EventHandler(this.printRadioButton_CheckedChanged);
			// 
			// printVisibleRadioButton
			// 
			this.printVisibleRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.printVisibleRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.printVisibleRadioButton.Location = new System.Drawing.Point(18, 32);
			this.printVisibleRadioButton.Name = "printVisibleRadioButton";
			this.printVisibleRadioButton.Size = new System.Drawing.Size(85, 18);
			this.printVisibleRadioButton.TabIndex = 5;
			this.printVisibleRadioButton.TabStop = true;
			this.printVisibleRadioButton.Text = "Print Visible";
			this.printVisibleRadioButton.Value = null;
			this.printVisibleRadioButton.CheckedChanged += new System.EventHandler(this.printRadioButton_CheckedChanged);
			// 
			// printRangeRadioButton
			// 
			this.printRangeRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.printRangeRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.printRangeRadioButton.Location = new System.Drawing.Point(18, 80);
			this.printRangeRadioButton.Name = "printRangeRadioButton";
			this.printRangeRadioButton.Size = new System.Drawing.Size(87, 18);
			this.printRangeRadioButton.TabIndex = 7;
			this.printRangeRadioButton.TabStop = true;
			this.printRangeRadioButton.Text = "Print Range";
			this.printRangeRadioButton.Value = null;
			this.printRangeRadioButton.CheckedChanged += new System.EventHandler(this.printRadioButton_CheckedChanged);
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.printButton);
			this.buttonPanel.Controls.Add(this.printPreviewButton);
			this.buttonPanel.Controls.Add(this.printSettingsButton);
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(10, 148);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Orientation = BelneLor.Common.Controls.ButtonPanelOrientation.Horizontal;
			this.buttonPanel.Size = new System.Drawing.Size(316, 26);
			this.buttonPanel.TabIndex = 1;
			// 
			// printButton
			// 
			this.printButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.printButton.Location = new System.Drawing.Point(0, 0);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(65, 26);
			this.printButton.TabIndex = 0;
			this.printButton.Text = "&Print";
			this.printButton.ToolTipText = "Run the report.";
			this.printButton.Type = BelneLor.Common.Controls.ButtonType.Print;
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// printPreviewButton
			// 
			this.printPreviewButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.printPreviewButton.Location = new System.Drawing.Point(70, 0);
			this.printPreviewButton.Name = "printPreviewButton";
			this.printPreviewButton.Size = new System.Drawing.Size(84, 26);
			this.printPreviewButton.TabIndex = 1;
			this.printPreviewButton.Text = "Print Previe&w";
			this.printPreviewButton.ToolTipText = "Displays the report in preview mode.";
			this.printPreviewButton.Click += new System.EventHandler(this.printPreviewButton_Click);
			// 
			// printSettingsButton
			// 
			this.printSettingsButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.printSettingsButton.Location = new System.Drawing.Point(159, 0);
			this.printSettingsButton.Name = "printSettingsButton";
			this.printSettingsButton.Size = new System.Drawing.Size(85, 26);
			this.printSettingsButton.TabIndex = 2;
			this.printSettingsButton.Text = "Print &Settings";
			this.printSettingsButton.Click += new System.EventHandler(this.printSettingsButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Alignment = BelneLor.Common.Controls.ButtonAlignmentInContainer.Right;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(251, 0);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(65, 26);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Type = BelneLor.Common.Controls.ButtonType.Cancel;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// ListPrintForm
			// 
			this.AcceptButton = this.printButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(336, 184);
			this.Controls.Add(this.mainPanel);
			this.Controls.Add(this.buttonPanel);
			this.DockPadding.All = 10;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(342, 216);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(342, 216);
			this.Name = "ListPrintForm";
			this.Text = "Sage - List Printing";
			this.mainPanel.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.rangePanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void printButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Setting this before Print lets the same call either print or preview.
				_oController.PrintPreview = false;
				_oController.Print();
			}
			catch (Exception exception)
			{
				// Failures from Print are reported here and the handler returns, so the form is
				// not closed and the user can retry.
				ExceptionManager.HandleUnexpectedException(exception);
			}
		}

		private void printPreviewButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Setting PrintPreview to true routes the shared Print call to preview instead of
				// printing.
				_oController.PrintPreview = true;
				_oController.Print();
			}
			catch (Exception exception)
			{
				ExceptionManager.HandleUnexpectedException(exception);
			}
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The button's DialogResult already ends a modal display; calling Close also
				// closes the form when it was shown modelessly.
				Close();
			}
			catch (Exception exception)
			{
				ExceptionManager.HandleUnexpectedException(exception);
			}
		}
		private void printSettingsButton_Click(object sender, System.EventArgs e)
		{
            // The using block disposes the ThemeToggle after both the settings dialog and the
            // orientation resync have finished, including when an exception was caught.
            using (new ThemeToggle())
			{
			try
			{
				_oController.DisplayPrinterSettings();
				// The settings dialog may change the orientation, so the radio buttons are synced
				// with it again. Each check change writes the same value back to the controller.
				ConfigureOrientationRadioButtons();
			}
			catch (Exception exception)
			{
				ExceptionManager.HandleUnexpectedException(exception);
			}
		}
		}

		/// <summary>
		/// All four print option buttons share this handler, and it runs for both the button that
		/// was unchecked and the one that was checked. Reading the current state makes both calls
		/// agree.
		/// </summary>
		private void printRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// If no option is checked, no branch runs: PrintOptions keeps its old value and
				// the range boxes end up disabled.
				bool isRange = false;

				//get the value of checked radiobutton and set print options enum
				if (printAllRadioButton.Checked)
				{
					_oController.PrintOptions = ListPrintController.PrintOptionsEnum.AllRows;
				}
				else if (printRangeRadioButton.Checked )
				{
					_oController.PrintOptions = ListPrintController.PrintOptionsEnum.Range;
					isRange = true;
				}
				else if (printSelectedRadioButton.Checked )
				{
					_oController.PrintOptions = ListPrintController.PrintOptionsEnum.SelectedRows;
				}
				else if (printVisibleRadioButton.Checked)
				{
					_oController.PrintOptions = ListPrintController.PrintOptionsEnum.VisibleRows;
				}

				// The start and end boxes can be edited only while Range is chosen.
				startMaskedTextBox.Enabled = isRange;
				endMaskedTextBox.Enabled = isRange;	
			}
			catch (Exception exception)
			{
				ExceptionManager.HandleUnexpectedException(exception);
			}

		}

		/// <summary>
		/// Runs when focus leaves the start box. Text such as 25 is parsed and sets StartRange to
		/// 25 exactly as typed.
		/// </summary>
		private void startMaskedTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int rangeNumber;

				try
				{
					// Empty or non-numeric text throws FormatException, and too large a number
					// throws OverflowException. Both leave StartRange unchanged and e.Cancel
					// unset, so focus still moves on.
					rangeNumber = Convert.ToInt32(startMaskedTextBox.Text);
					_oController.StartRange = rangeNumber;
				}
				catch (System.FormatException)
				{
				}
				catch (System.OverflowException)
				{
				}
			
			}
			catch (Exception exception)
			{
				ExceptionManager.HandleUnexpectedException(exception);
			}
		}

		/// <summary>
		/// Mirrors the start box handler but writes EndRange.
		/// </summary>
		private void endMaskedTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int rangeNumber;

				try
				{
					// The start box's rule applies here too, to EndRange.
					rangeNumber = Convert.ToInt32(endMaskedTextBox.Text);
					_oController.EndRange = rangeNumber;
				}
				catch (System.FormatException)
				{
				}
				catch (System.OverflowException)
				{
				}
			
			}
			catch (Exception exception)
			{
				ExceptionManager.HandleUnexpectedException(exception);
			}
			
		}

		private void portraitRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				SetDisplayOrientation();
			}
			catch (Exception exception)
			{
				ExceptionManager.HandleUnexpectedException(exception);
			}
		}

		private void landscapeRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				SetDisplayOrientation();
			}
			catch (Exception exception)
			{
				ExceptionManager.HandleUnexpectedException(exception);
			}
		}

		/// <summary>
		/// Both orientation handlers call this, and only the landscape button is read. Clicking
		/// Portrait unchecks Landscape, so each resulting call writes false.
		/// </summary>
		private void SetDisplayOrientation()
		{
			_oController.Landscape = landscapeRadioButton.Checked;
		}

		private void ConfigureOrientationRadioButtons()
		{
			// Each assignment fires SetDisplayOrientation, which reads landscapeRadioButton.
			// Either way the controller keeps the value it already held.
			landscapeRadioButton.Checked = _oController.Landscape;
			portraitRadioButton.Checked = !_oController.Landscape;
		}

		private void ConfigurePrintRadioButtons()
		{
			// Paged lists allow only visible or selected rows. Print Visible is checked so the
			// designer default, Print All, is not left checked while it is disabled.
			printAllRadioButton.Enabled = !(_oController.IsPaged );
			printRangeRadioButton.Enabled = !(_oController.IsPaged);
			// Checking this button unchecks its siblings in rangePanel and runs
			// printRadioButton_CheckedChanged, which also disables the range boxes.
			printVisibleRadioButton.Checked = true;
		}

		/// <summary>
		/// Assigned only by the controller-taking constructor. Every handler except cancel and
		/// paint dereferences it.
		/// </summary>
		private ListPrintController _oController;
		#region Instance Variables
		private BelneLor.Common.Controls.ButtonPanel buttonPanel;
		private BelneLor.Common.Controls.Button cancelButton;
		private BelneLor.Common.Controls.Button printButton;
		private BelneLor.Common.Controls.Button printPreviewButton;
		private BelneLor.Common.Controls.GroupBox groupBox1;
		private BelneLor.Common.Controls.Panel mainPanel;
		private BelneLor.Common.Controls.RadioButton printRangeRadioButton;
		private BelneLor.Common.Controls.RadioButton printSelectedRadioButton;
		private BelneLor.Common.Controls.RadioButton printVisibleRadioButton;
		private BelneLor.Common.Controls.RadioButton printAllRadioButton;
		private BelneLor.Common.Controls.Button printSettingsButton;
		private BelneLor.Common.Controls.Panel rangePanel;
		private MaskedTextBox startMaskedTextBox;
		private Label label1;
		private MaskedTextBox endMaskedTextBox;
		private System.Windows.Forms.Panel panel1;
		private RadioButton portraitRadioButton;
		private RadioButton landscapeRadioButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		/// <summary>
		/// Wired to rangePanel.Paint in InitializeComponent; it draws nothing, so the panel keeps
		/// its default painting.
		/// </summary>
		private void rangePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		public bool DisplayPrintRangeOption
		{
			get
			{
				// Control.Visible also depends on the parents, so this reads false until the form
				// is shown.
				return printRangeRadioButton.Visible;
			}
			set
			{
				// Showing the option also enables the range boxes, whichever option is checked.
				if (value)
				{
					printRangeRadioButton.Enabled = true;
					startMaskedTextBox.Enabled = true;
					label1.Enabled = true;
					endMaskedTextBox.Enabled = true;
					
					printRangeRadioButton.Visible = true;
					startMaskedTextBox.Visible = true;
					label1.Visible = true;
					endMaskedTextBox.Visible = true;
				}
				else
				{
					// Hiding the option also disables the option button, the range boxes and their
					// label. This setter does not change PrintOptions or which option is checked.
					printRangeRadioButton.Enabled = false;
					startMaskedTextBox.Enabled = false;
					label1.Enabled = false;
					endMaskedTextBox.Enabled = false;
					
					printRangeRadioButton.Visible = false;
					startMaskedTextBox.Visible = false;
					label1.Visible = false;
					endMaskedTextBox.Visible = false;

				}

			}
		}
	}
}
