using System;

namespace Autoenrolment.AppServices.Interfaces
{
    /// <summary>
    /// Raised by the ImportCommand when it's finished processing each row of data.
    /// </summary>
    public class RowProcessedEventArgs : EventArgs
    {
        /// <summary>
        /// Contains the action used to process the Record.
        /// </summary>
        public RowProcessedAction Action { get; set; }

        /// <summary>
        /// An object containing data specific to the Provider.
        /// </summary>
        public object RowData { get; private set; }

        /// <summary>
        /// The total number of rows that will be processed.
        /// </summary>
        public int TotalRowCount { get; private set; }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="action">Defines how the Row was Processed</param>
        /// <param name="rowData">Data Contained in the Row, Type specific to the Provider.</param>
        /// <param name="totalRowCount">Number of Rows that are going to be Processed</param>
        public RowProcessedEventArgs(RowProcessedAction action, object rowData, int totalRowCount)
        {
            // RowData is typed as object because its content depends on the provider. Listeners
            // must cast it to the type that the active provider supplies.
            Action = action;
            RowData = rowData;
            TotalRowCount = totalRowCount;
        }
    }
}
