/*
 * Fills a list with the XML files of the data path and opens whichever one is selected. OpenFile
 * reads the file through the scrambled file handler, builds the summary, then redraws the tree and
 * the grid. Selecting a list item opens its file. The action buttons write the open document,
 * re-export its file or export its summary, then refresh the list. The open path, document and
 * summary are shared by every handler and change together only after a successful load.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace FPSViewer
{
    /// <summary>
    /// Lists the FPS files in the data path, shows the chosen one (scrambled or plain) as a tree
    /// and as an employee summary, and saves it scrambled, exports it as plain XML or exports the
    /// summary (Excel where installed, otherwise CSV).
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The grid summary and the CSV export both use this category, so the exported summary
        /// matches what the grid shows.
        /// </summary>
        const string SummaryCategory = "Employee";

        readonly string _dataPath;
        readonly XmlFileHandlerScrambled _fileHandler = new XmlFileHandlerScrambled();

        /// <summary>
        /// OpenFile sets these three fields together and then enables the action buttons, so the
        /// handlers rely on them being set.
        /// </summary>
        string _filePath;
        XmlDocument _document;
        FpsSummary _summary;

        public MainForm(string path)
        {
            InitializeComponent();
            _dataPath = path;
        }

        void MainForm_Load(object sender, EventArgs e)
        {
            ListFiles();
        }

        void ListFiles()
        {
            filesListBox.Items.Clear();
            // With a missing or empty data path the list stays empty and no error is shown.
            if (string.IsNullOrEmpty(_dataPath) || !Directory.Exists(_dataPath))
                return;

            foreach (FileInfo file in new DirectoryInfo(_dataPath).GetFiles("*.xml").OrderBy(f => f.Name))
            {
                filesListBox.Items.Add(file);
            }

            // Setting the index raises SelectedIndexChanged, so loading the form or relisting
            // opens the first file.
            if (filesListBox.Items.Count > 0)
                filesListBox.SelectedIndex = 0;
        }

        void filesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            FileInfo file = filesListBox.SelectedItem as FileInfo;
            // SelectedItem is null after the list is cleared, and then nothing is opened.
            if (file != null)
                OpenFile(file.FullName);
        }

        void openButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                if (Directory.Exists(_dataPath))
                    dialog.InitialDirectory = _dataPath;

                if (dialog.ShowDialog(this) == DialogResult.OK)
                    OpenFile(dialog.FileName);
            }
        }

        void OpenFile(string fullPath)
        {
            XmlDocument document = new XmlDocument();
            using (XmlTextReader reader = _fileHandler.Read(fullPath))
            {
                // Read returns null for a file that is not XML. The fields are not yet touched at
                // this point, so the previous document stays on screen.
                if (reader == null)
                {
                    MessageBox.Show(this, string.Format("{0} is not an XML file.", fullPath), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                document.Load(reader);
            }

            _filePath = fullPath;
            _document = document;
            _summary = new FpsSummary(document, SummaryCategory);

            ShowDocument();
            ShowSummary();
            statusLabel.Text = fullPath;
            scrambleButton.Enabled = exportXmlButton.Enabled = exportSummaryButton.Enabled = true;
        }

        void ShowDocument()
        {
            documentTreeView.BeginUpdate();
            documentTreeView.Nodes.Clear();
            // Only the root is added here; CreateNode builds the subtree recursively.
            documentTreeView.Nodes.Add(CreateNode(_document.DocumentElement));
            documentTreeView.ExpandAll();
            documentTreeView.Nodes[0].EnsureVisible();
            documentTreeView.EndUpdate();
        }

        static TreeNode CreateNode(XmlElement element)
        {
            string text = element.LocalName;
            foreach (XmlAttribute attribute in element.Attributes)
            {
                // Namespace declarations are left out, whether prefixed (xmlns:x) or default
                // (xmlns).
                if (attribute.Prefix != "xmlns" && attribute.Name != "xmlns")
                    text += string.Format(" {0}=\"{1}\"", attribute.LocalName, attribute.Value);
            }

            var childElements = element.ChildNodes.OfType<XmlElement>().ToList();
            // Leaf elements show their trimmed text, so <Name> Smith </Name> becomes "Name:
            // Smith". Elements with child elements show no text of their own.
            if (childElements.Count == 0)
                text += ": " + element.InnerText.Trim();

            TreeNode node = new TreeNode(text);
            foreach (XmlElement child in childElements)
            {
                node.Nodes.Add(CreateNode(child));
            }
            return node;
        }

        void ShowSummary()
        {
            summaryGridView.Rows.Clear();
            // Columns are rebuilt for each file because the headers come from that file's summary.
            summaryGridView.Columns.Clear();
            foreach (string header in _summary.Headers)
            {
                summaryGridView.Columns.Add(header, header);
            }
            foreach (string[] row in _summary.ValueRows)
            {
                summaryGridView.Rows.Add(row);
            }
        }

        void scrambleButton_Click(object sender, EventArgs e)
        {
            string fullPath = AskForOutputFile("_scrambled.xml", "XML files (*.xml)|*.xml");
            if (fullPath == null)
                return;

            // Write reports failure through its return value rather than an exception, so failure
            // is shown as a warning here.
            if (_fileHandler.Write(_document, fullPath))
            {
                statusLabel.Text = "Scrambled copy saved to " + fullPath;
                // The output may land in the data path, so the list is reread to show it.
                RefreshFileList();
            }
            else
            {
                MessageBox.Show(this, "Could not save " + fullPath, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        void exportXmlButton_Click(object sender, EventArgs e)
        {
            string fullPath = AskForOutputFile("_export.xml", "XML files (*.xml)|*.xml");
            if (fullPath == null)
                return;

            // The export works from the file on disk at _filePath, not from the loaded _document.
            new XmlExportManager().Export(_filePath, fullPath);
            statusLabel.Text = "Exported to " + fullPath;
            RefreshFileList();
        }

        void exportSummaryButton_Click(object sender, EventArgs e)
        {
            string fullPath = AskForOutputFile("_summary.csv", "CSV files (*.csv)|*.csv");
            if (fullPath == null)
                return;

            CsvExportManager exportManager = new CsvExportManager();
            // The chosen path is split into directory and file name for the export options. The
            // status line then reports the options' FullFilePath.
            exportManager.Options.FilePath = Path.GetDirectoryName(fullPath);
            exportManager.Options.FileName = Path.GetFileName(fullPath);
            exportManager.Options.Category = SummaryCategory;
            try
            {
                exportManager.Export(_summary);
                statusLabel.Text = "Summary exported to " + exportManager.Options.FullFilePath;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Null when the user cancels. The file name offered is the open file's name plus suffix.
        /// </summary>
        string AskForOutputFile(string suffix, string filter)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = filter;
                // The dialog defaults to the open file's folder and name, so C:\data\pay.xml with
                // "_export.xml" offers pay_export.xml in C:\data.
                dialog.InitialDirectory = Path.GetDirectoryName(_filePath);
                dialog.FileName = Path.GetFileNameWithoutExtension(_filePath) + suffix;

                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return null;
                return dialog.FileName;
            }
        }

        /// <summary>
        /// Keeps the list in step with the data path after a file was written there, leaving the
        /// open file selected.
        /// </summary>
        void RefreshFileList()
        {
            // The handler is detached so that ListFiles selecting index 0 does not open another
            // file. If the open file is outside the data path, no item matches and none is
            // selected.
            filesListBox.SelectedIndexChanged -= filesListBox_SelectedIndexChanged;
            ListFiles();
            filesListBox.SelectedItem = filesListBox.Items.Cast<FileInfo>().FirstOrDefault(f => f.FullName == _filePath);
            filesListBox.SelectedIndexChanged += filesListBox_SelectedIndexChanged;
        }
    }
}
