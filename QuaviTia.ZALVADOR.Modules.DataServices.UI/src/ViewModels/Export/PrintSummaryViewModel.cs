/*
 * Backs a dialog that prints a FlowDocument handed in through PrintSummaryArguments. Initialise
 * stores the view and takes the document from the navigation arguments. PrintCommand then asks for
 * a printer, paginates the document to the chosen printable area and prints it, while
 * CancelCommand just closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;

namespace DataServices.UI.ViewModels.Export
{
    public class PrintSummaryArguments {
        public FlowDocument Document { get; set; }
    }

    public class PrintSummaryViewModel : ViewModelBase {

        public PrintSummaryViewModel(INavigationService ns) : base(ns) {
            PrintCommand = new RelayCommand(DoPrint);
            CancelCommand = new RelayCommand(DoCancel);
        }

        #region PROPERTIES

        public System.Windows.Input.ICommand PrintCommand { get; private set; }

        public System.Windows.Input.ICommand CancelCommand { get; private set; }

        #endregion PROPERTIES

        #region Overrrides

        public override void Initialise(IView view) {
            View = view;
            // The arguments must be a PrintSummaryArguments; any other type makes this cast throw.
            var args = (PrintSummaryArguments) _arguments;

            Document = args.Document;
        }

        #endregion Overrrides

        public FlowDocument Document { get; set; }

        #region Command Executors

        private void DoPrint() {
            try
            {
                var printDialog = new PrintDialog();

                // ShowDialog returns a nullable bool, so comparing with true treats both cancel
                // and null as no print.
                if (printDialog.ShowDialog() == true)
                {
                    // A column width far wider than any page makes the document lay out as a
                    // single column across the printable width.
                    Document.ColumnWidth = 999999;
                    IDocumentPaginatorSource idpSource = Document as IDocumentPaginatorSource;
                    DocumentPaginator paginator = idpSource.DocumentPaginator;
                    paginator.PageSize = new System.Windows.Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);

                    printDialog.PrintDocument(paginator, "Error Summary");
                }
            }
            catch (Exception)
            {
            }
            finally {
                // Runs whether printing succeeded, was cancelled or threw, so the dialog always
                // closes after a print attempt.
                OnRequestClose(result => { });
            }
        }

        private void DoCancel()
        {
            OnRequestClose(result => { });
        }

        #endregion Command Executors
    }
}
