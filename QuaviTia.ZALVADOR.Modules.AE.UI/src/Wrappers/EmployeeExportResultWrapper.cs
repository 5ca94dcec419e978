using System;
using System.Linq.Expressions;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Wrappers;
using SDK.API.Interfaces.Enumerations;

namespace AE.UI.Wrappers
{
    /// <summary>
    /// Wraps one export file. Setting either ToBeConfirmed or ToBeRejected to true clears the
    /// other, so at most one of them is ever true.
    /// </summary>
    public class EmployeeExportResultWrapper : WrapperBase<ExportDTO>
    {
        #region Public properties

        /// <summary>
        /// Gets a value indicating whether the user has the rights to undo this export
        /// </summary>
        public bool CanBeUndone { get; set; }

        /// <summary>
        /// The date the file was created
        /// </summary>
        public DateTime CreatedDate { get; set; }

        private bool _toBeConfirmed;

        /// <summary>
        /// Gets or sets whether the export is to be confirmed
        /// </summary>
        public bool ToBeConfirmed
        {
            get => _toBeConfirmed;
            set
            {
                if (Set(() => ToBeConfirmed, ref _toBeConfirmed, value))
                {
                    if (value)
                    {
                        // The backing field is set directly so the other setter's own clearing
                        // logic does not run. Its change is raised by hand so bindings and the
                        // group's CanBeSaved check still see it.
                        _toBeRejected = false;
                        RaisePropertyChanged(() => ToBeRejected);
                    }
                }
            }
        }

        private bool _toBeRejected;

        /// <summary>
        /// Gets or sets whether the export is to be rejected
        /// </summary>
        public bool ToBeRejected
        {
            get => _toBeRejected;
            set
            {
                if (Set(() => ToBeRejected, ref _toBeRejected, value))
                {
                    if (value)
                    {
                        // Mirrors ToBeConfirmed: the confirm flag is cleared through its field,
                        // and a change notification is raised for it.
                        _toBeConfirmed = false;
                        RaisePropertyChanged(() => ToBeConfirmed);
                    }
                }
            }
        }

        private const string MISSING_DESCRIPTION = "[No description]";
        private string _description = string.Empty;

        /// <summary>
        /// Gets the export description
        /// </summary>
        public string Description
        {
            // A null or empty description is shown as "[No description]".
            get
            {
                if (string.IsNullOrEmpty(_description))
                {
                    return MISSING_DESCRIPTION;
                }

                return _description;
            }
            internal set { _description = value; }
        }

        /// <summary>
        /// Gets the path of the exported file
        /// </summary>
        public string FilePath { get; internal set; }

        /// <summary>
        /// Gets the exported file name
        /// </summary>
        public string FileName => System.IO.Path.GetFileName(FilePath);

        /// <summary>
        /// Gets the group identifier
        /// </summary>
        public int GroupId { get; set; }

        /// <summary>
        /// Gets the id of the export
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets the first date in the period
        /// </summary>
        public DateTime PeriodStartDate { get; internal set; }

        /// <summary>
        /// Gets the export status
        /// </summary>
        public ExportStatus Status { get; set; }

        public EmployeeExportResultWrapper(ExportDTO dto) : base(dto) { }
        #endregion
    }
}
