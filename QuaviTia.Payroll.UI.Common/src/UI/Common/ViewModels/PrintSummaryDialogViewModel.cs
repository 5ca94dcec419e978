/*
 * Previews a summary document, prints it or saves it as rich text, with everything read from the
 * dialog parameters when the dialog opens. Printing uses the displayed document; saving prefers
 * the separate RTF copy and falls back to the displayed one. The save button stays hidden unless
 * the caller passes a visibility for it. Both actions ask the user through a system dialog and do
 * nothing when it is cancelled or there is no document.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Microsoft.Win32;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// The print summary dialog: the summary passed under "Document", printed under the name passed
    /// under "DocumentName", or saved as rich text from the copy passed under "RTFDocument" when
    /// "SaveButtonVisibility" shows the save button.
    /// </summary>
    public class PrintSummaryDialogViewModel : BindableBase, IDialogAware
    {
        private FlowDocument _document;
        /// <summary>
        /// Optional; when it is absent, saving uses the displayed document instead.
        /// </summary>
        private FlowDocument _rtfDocument;
        private string _documentName;
        private string _title;
        /// <summary>
        /// Collapsed by default, so the save button appears only if the caller asks for it.
        /// </summary>
        private Visibility _saveButtonVisibility = Visibility.Collapsed;
        private IDialogParams _parameters;

        public PrintSummaryDialogViewModel()
        {
            PrintCommand = new DelegateCommand(OnPrint);
            SaveCommand = new DelegateCommand(OnSave);
            CloseCommand = new DelegateCommand(() => RequestClose?.Invoke(new DialogResult(ButtonResult.OK)));
        }

        public event Action<IDialogResult> RequestClose;

        public ICommand PrintCommand { get; }

        public ICommand SaveCommand { get; }

        public ICommand CloseCommand { get; }

        public string Title
        {
            get => _title;
            private set => SetProperty(ref _title, value);
        }

        public FlowDocument Document
        {
            get => _document;
            private set => SetProperty(ref _document, value);
        }

        public Visibility SaveButtonVisibility
        {
            get => _saveButtonVisibility;
            private set => SetProperty(ref _saveButtonVisibility, value);
        }

        /// <summary>The dialog's width in pixels, from the size passed under "Parameters".</summary>
        public double Width => (double)(_parameters?.Size ?? Common.Enums.DialogSize.Large);

        public bool CanCloseDialog() => true;

        public void OnDialogClosed()
        {
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            parameters.TryGetValue("Document", out FlowDocument document);
            parameters.TryGetValue("RTFDocument", out _rtfDocument);
            parameters.TryGetValue("DocumentName", out _documentName);
            parameters.TryGetValue("Title", out string title);
            parameters.TryGetValue("Parameters", out _parameters);
            // A missing key leaves the button as it was, which after construction means hidden.
            if (parameters.TryGetValue("SaveButtonVisibility", out Visibility saveButtonVisibility))
            {
                SaveButtonVisibility = saveButtonVisibility;
            }
            Document = document;
            Title = title ?? string.Empty;
            RaisePropertyChanged(nameof(Width));
        }

        private void OnPrint()
        {
            var dialog = new PrintDialog();
            // The null check comes first, so without a document the print dialog never opens.
            if (Document == null || dialog.ShowDialog() != true)
            {
                return;
            }

            // The print job takes the document name, or the title when no name was passed.
            dialog.PrintDocument(((IDocumentPaginatorSource)Document).DocumentPaginator, _documentName ?? Title);
        }

        private void OnSave()
        {
            // The separate RTF copy is preferred, which lets the saved file differ from what is
            // printed.
            var document = _rtfDocument ?? Document;
            // The document name is offered as the file name, and the box stays empty when there is
            // none.
            var dialog = new SaveFileDialog { Filter = "Rich text files (*.rtf)|*.rtf", FileName = _documentName ?? string.Empty };
            if (document == null || dialog.ShowDialog() != true)
            {
                return;
            }

            using (var stream = File.Create(dialog.FileName))
            {
                // The range spans the whole document from start to end, so all of its content is
                // written as RTF.
                new TextRange(document.ContentStart, document.ContentEnd).Save(stream, DataFormats.Rtf);
            }
        }
    }
}
