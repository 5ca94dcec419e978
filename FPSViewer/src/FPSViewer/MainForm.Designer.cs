namespace FPSViewer
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.openButton = new System.Windows.Forms.ToolStripButton();
            this.scrambleButton = new System.Windows.Forms.ToolStripButton();
            this.exportXmlButton = new System.Windows.Forms.ToolStripButton();
            this.exportSummaryButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.filesListBox = new System.Windows.Forms.ListBox();
            this.documentSplitContainer = new System.Windows.Forms.SplitContainer();
            this.documentTreeView = new System.Windows.Forms.TreeView();
            this.summaryGridView = new System.Windows.Forms.DataGridView();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentSplitContainer)).BeginInit();
            this.documentSplitContainer.Panel1.SuspendLayout();
            this.documentSplitContainer.Panel2.SuspendLayout();
            this.documentSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.summaryGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openButton,
            this.scrambleButton,
            this.exportXmlButton,
            this.exportSummaryButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // openButton
            // 
            this.openButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(49, 22);
            this.openButton.Text = "Open...";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // scrambleButton
            // 
            this.scrambleButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.scrambleButton.Enabled = false;
            this.scrambleButton.Name = "scrambleButton";
            this.scrambleButton.Size = new System.Drawing.Size(70, 22);
            this.scrambleButton.Text = "Scramble...";
            this.scrambleButton.Click += new System.EventHandler(this.scrambleButton_Click);
            // 
            // exportXmlButton
            // 
            this.exportXmlButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.exportXmlButton.Enabled = false;
            this.exportXmlButton.Name = "exportXmlButton";
            this.exportXmlButton.Size = new System.Drawing.Size(79, 22);
            this.exportXmlButton.Text = "Export XML...";
            this.exportXmlButton.Click += new System.EventHandler(this.exportXmlButton_Click);
            // 
            // exportSummaryButton
            // 
            this.exportSummaryButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.exportSummaryButton.Enabled = false;
            this.exportSummaryButton.Name = "exportSummaryButton";
            this.exportSummaryButton.Size = new System.Drawing.Size(104, 22);
            this.exportSummaryButton.Text = "Export summary...";
            this.exportSummaryButton.Click += new System.EventHandler(this.exportSummaryButton_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 678);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 25);
            this.mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.filesListBox);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.documentSplitContainer);
            this.mainSplitContainer.Size = new System.Drawing.Size(1000, 653);
            this.mainSplitContainer.SplitterDistance = 220;
            this.mainSplitContainer.TabIndex = 1;
            // 
            // filesListBox
            // 
            this.filesListBox.DisplayMember = "Name";
            this.filesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filesListBox.IntegralHeight = false;
            this.filesListBox.Location = new System.Drawing.Point(0, 0);
            this.filesListBox.Name = "filesListBox";
            this.filesListBox.Size = new System.Drawing.Size(220, 653);
            this.filesListBox.TabIndex = 0;
            this.filesListBox.SelectedIndexChanged += new System.EventHandler(this.filesListBox_SelectedIndexChanged);
            // 
            // documentSplitContainer
            // 
            this.documentSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.documentSplitContainer.Name = "documentSplitContainer";
            this.documentSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // documentSplitContainer.Panel1
            // 
            this.documentSplitContainer.Panel1.Controls.Add(this.documentTreeView);
            // 
            // documentSplitContainer.Panel2
            // 
            this.documentSplitContainer.Panel2.Controls.Add(this.summaryGridView);
            this.documentSplitContainer.Size = new System.Drawing.Size(776, 653);
            this.documentSplitContainer.SplitterDistance = 430;
            this.documentSplitContainer.TabIndex = 0;
            // 
            // documentTreeView
            // 
            this.documentTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentTreeView.Location = new System.Drawing.Point(0, 0);
            this.documentTreeView.Name = "documentTreeView";
            this.documentTreeView.Size = new System.Drawing.Size(776, 430);
            this.documentTreeView.TabIndex = 0;
            // 
            // summaryGridView
            // 
            this.summaryGridView.AllowUserToAddRows = false;
            this.summaryGridView.AllowUserToDeleteRows = false;
            this.summaryGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.summaryGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.summaryGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryGridView.Location = new System.Drawing.Point(0, 0);
            this.summaryGridView.Name = "summaryGridView";
            this.summaryGridView.ReadOnly = true;
            this.summaryGridView.Size = new System.Drawing.Size(776, 219);
            this.summaryGridView.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FPS Viewer";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.documentSplitContainer.Panel1.ResumeLayout(false);
            this.documentSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.documentSplitContainer)).EndInit();
            this.documentSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.summaryGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton openButton;
        private System.Windows.Forms.ToolStripButton scrambleButton;
        private System.Windows.Forms.ToolStripButton exportXmlButton;
        private System.Windows.Forms.ToolStripButton exportSummaryButton;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.ListBox filesListBox;
        private System.Windows.Forms.SplitContainer documentSplitContainer;
        private System.Windows.Forms.TreeView documentTreeView;
        private System.Windows.Forms.DataGridView summaryGridView;
    }
}
