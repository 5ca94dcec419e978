/*
 * Shows the FlowDocument handed in through PrintSummaryArguments and prints it on request. Both
 * the print and cancel commands close the view when they finish.
 */
using System;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;

using GalaSoft.MvvmLight.Command;

namespace ED.UI.ViewModels
{
    public class PrintSummaryArguments
    {
        public FlowDocument Document { get; set; }
    }

    public class PrintSummaryViewModel : ViewModelBase
    {
        public PrintSummaryViewModel(INavigationService ns)
            : base(ns)
        {
            PrintCommand = new RelayCommand(DoPrint);
            CancelCommand = new RelayCommand(DoCancel);
        }

        public ICommand PrintCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        public override void Initialise(IView view)
        {
            View = view;
            // _arguments must hold a PrintSummaryArguments, because any other type makes this cast
            // throw.
            var args = (PrintSummaryArguments)_arguments;
            Document = args.Document;
        }

        public FlowDocument Document { get; set; }

        #region Implementation

        private void DoPrint()
        {
            try
            {
                var printDlg = new PrintDialog();
                var result = printDlg.ShowDialog();

                if (result == true)
                {
                    // A very large column width makes the flow document lay out as a single
                    // full-width column instead of splitting the page into narrow columns.
                    Document.ColumnWidth = 999999d;

                    var docPaginator = ((IDocumentPaginatorSource)Document).DocumentPaginator;

                    // Sizing pages to the printable area chosen in the dialog makes pagination
                    // match the selected printer and paper.
                    docPaginator.PageSize =
                        new System.Windows.Size(printDlg.PrintableAreaWidth, printDlg.PrintableAreaHeight);

                    printDlg.PrintDocument(docPaginator, "Payslips Summary");
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The finally block closes the view whether the document printed, the dialog was
                // cancelled or printing threw.
                OnRequestClose(result => { });
            }
        }

        private void DoCancel()
        {
            OnRequestClose(result => { });
        }

        #endregion
    }
}
