namespace ED.UI.ViewModels
{
    using ED.UI.Wrappers;
    using System;
    using System.Collections.Generic;
    using Common.Workflow.WorkflowModel;

    /// <summary>
    /// Args for passing to the stage view models
    /// </summary>
    public class StageViewModelArgs
    {
        /// <summary>
        /// Gets or sets the stage.
        /// </summary>
        /// <value>
        /// The stage.
        /// </value>
        public Stage Stage { get; set; }

        /// <summary>
        /// Gets or sets to date.
        /// </summary>
        /// <value>
        /// To date.
        /// </value>
        public DateTime? ToDate { get; set; }

        /// <summary>
        /// Gets or sets from date.
        /// </summary>
        /// <value>
        /// From date.
        /// </value>
        public DateTime? FromDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [reload data].
        /// </summary>
        /// <value>
        /// <c>true</c> if [reload data]; otherwise, <c>false</c>.
        /// </value>
        public bool ReloadData { get; set; }

        /// <summary>
        /// Gets or sets the employees.
        /// </summary>
        /// <value>
        /// The list of shared employees.
        /// </value>
        public ICollection<UploadHistoricalEmployeeWrapper> Employees { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [suppress notifications].
        /// </summary>
        /// <value>
        /// <c>true</c> if [suppress notifications]; otherwise, <c>false</c>.
        /// </value>
        public bool SuppressNotifications { get; set; }
    }
}
