/*
 * Shows a PDF preview and saves it in one of three forms, each through its own command and a
 * save-file dialog. The PDF stream, the CSV task and the Excel task are all read from the dialog
 * parameters when the dialog opens; each save command is enabled only when its source is present.
 * The export tasks may arrive unstarted, so Run starts one the first time the user asks for that
 * format and then waits for its result, and Save writes whatever the chosen command produces into
 * the chosen file.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Win32;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// The print preview dialog: the PDF passed under "Source", saved as it is, or, through the
    /// export tasks passed under "Csv" and "Excel" (started only when asked for), as CSV text or
    /// an Excel workbook.
    /// </summary>
    public class PdfViewerViewModel : BindableBase, IDialogAware
    {
        private Stream _source;
        /// <summary>
        /// May be passed unstarted, so the CSV export costs nothing unless the user saves it.
        /// </summary>
        private Task<string> _csv;
        private Task<Stream> _excel;
        private string _title;
        private IDialogParams _parameters;

        public PdfViewerViewModel()
        {
            // The stream is rewound to 0 first because the viewer has already read it and CopyTo
            // copies only from the current position onward.
            SavePdfCommand = new DelegateCommand(() => Save("PDF files (*.pdf)|*.pdf", stream => { _source.Position = 0; _source.CopyTo(stream); }), () => _source != null);
            SaveCsvCommand = new DelegateCommand(() => Save("CSV files (*.csv)|*.csv", stream =>
            {
                // The writer is flushed rather than disposed: Save's using block closes the file,
                // and without Flush the buffered text would never reach it.
                var writer = new StreamWriter(stream);
                writer.Write(Run(_csv));
                writer.Flush();
            }), () => _csv != null);
            SaveExcelCommand = new DelegateCommand(() => Save("Excel workbooks (*.xlsx)|*.xlsx", stream =>
            {
                // The export runs only now, on the first request, and the workbook is rewound so
                // that the copy starts at its beginning.
                var workbook = Run(_excel);
                workbook.Position = 0;
                workbook.CopyTo(stream);
            }), () => _excel != null);
            CloseCommand = new DelegateCommand(() => RequestClose?.Invoke(new DialogResult(ButtonResult.OK)));
        }

        public event Action<IDialogResult> RequestClose;

        public ICommand SavePdfCommand { get; }

        public ICommand SaveCsvCommand { get; }

        public ICommand SaveExcelCommand { get; }

        public ICommand CloseCommand { get; }

        public string Title
        {
            get => _title;
            private set => SetProperty(ref _title, value);
        }

        /// <summary>The PDF shown.</summary>
        public Stream Source
        {
            get => _source;
            private set => SetProperty(ref _source, value);
        }

        /// <summary>The dialog's width in pixels, from the size passed under "Parameters".</summary>
        public double Width => (double)(_parameters?.Size ?? Enums.DialogSize.Large);

        public bool CanCloseDialog() => true;

        public void OnDialogClosed()
        {
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            parameters.TryGetValue("Source", out Stream source);
            parameters.TryGetValue("Csv", out _csv);
            parameters.TryGetValue("Excel", out _excel);
            parameters.TryGetValue("DialogTitle", out string title);
            parameters.TryGetValue("Parameters", out _parameters);
            Source = source;
            Title = title ?? string.Empty;
            // Width and the three save commands depend on fields that were only just read, so
            // their bindings and can-execute checks are refreshed; a missing key leaves its field
            // null and its button disabled.
            RaisePropertyChanged(nameof(Width));
            ((DelegateCommand)SavePdfCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)SaveCsvCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)SaveExcelCommand).RaiseCanExecuteChanged();
        }

        /// <summary>The export task's result, started first when it has not run yet.</summary>
        private static T Run<T>(Task<T> task)
        {
            // Only a task still in the Created state is started, because Start on a task that is
            // running or finished throws; a second save therefore reuses the first result.
            if (task.Status == TaskStatus.Created)
            {
                task.Start();
            }

            // Result blocks until the task finishes, and a failed task throws an
            // AggregateException here.
            return task.Result;
        }

        private static void Save(string filter, Action<Stream> write)
        {
            var dialog = new SaveFileDialog { Filter = filter };
            // Cancelling or closing the dialog returns without creating a file.
            if (dialog.ShowDialog() != true)
            {
                return;
            }

            // File.Create overwrites an existing file of the same name.
            using (var stream = File.Create(dialog.FileName))
            {
                write(stream);
            }
        }
    }
}
