/*
 * Groups export result rows for display and tracks whether any of them has a pending confirm or
 * reject choice. Assigning Files unhooks the previous rows' PropertyChanged handlers, stores the
 * new sequence, takes CreatedDate from its first row and hooks the new rows. As a result,
 * CanBeSaved follows only the current rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using GalaSoft.MvvmLight;

namespace AE.UI.Wrappers
{
    public class EmployeeExportResultGroup : ObservableObject
    {
        private DateTime _createdDate;
        private IEnumerable<EmployeeExportResultWrapper> _files;
        private bool _canBeSaved;

        public DateTime CreatedDate => _createdDate;

        public string ExportTitle
        {
            get
            {
                // Returns an empty title when Files is null or empty. Otherwise the first file's
                // CreatedDate is formatted as the day, the full month name and a four-digit year.
                if (Files != null && Files.Count() > 0)
                {
                    return $"Files created on {Files.First().CreatedDate:d MMMM yyyy}";
                }

                return string.Empty;
            }
        }

        public IEnumerable<EmployeeExportResultWrapper> Files
        {
            get => _files;
            set
            {
                UnhookFiles();

                _files = value;
                // A null or empty sequence leaves the earlier CreatedDate in place, and assigning
                // Files raises no change notification.
                if (_files != null && _files.Any())
                {
                    _createdDate = _files.First().CreatedDate;
                }

                HookFiles();
            }
        }

        private void UnhookFiles()
        {
            if (Files != null)
            {
                foreach (var f in Files)
                {
                    f.PropertyChanged -= file_PropertyChanged;
                }
            }
        }

        private void HookFiles()
        {
            if (Files != null)
            {
                foreach (var f in Files)
                {
                    f.PropertyChanged += file_PropertyChanged;
                }
            }
        }

        private void file_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // CanBeSaved is recomputed only when a hooked row changes ToBeRejected or
            // ToBeConfirmed; it is not recalculated when Files is assigned.
            if (e.PropertyName == nameof(EmployeeExportResultWrapper.ToBeRejected) ||
                e.PropertyName == nameof(EmployeeExportResultWrapper.ToBeConfirmed))
            {
                CanBeSaved = Files.Any(f => f.ToBeConfirmed || f.ToBeRejected);
            }
        }
        public bool CanBeSaved
        {
            get => _canBeSaved;
            set => Set(() => CanBeSaved, ref _canBeSaved, value);
        }

        public bool IsFirstItem { get; set; }
    }
}
