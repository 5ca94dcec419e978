/*
 * Wraps an employee timesheet for editing and validation in a two-level grid. A parent row holds
 * its pay entries as child wrappers in PayEntries, and each child learns its parent through
 * SetParent. After that, a child's SelectedPayElement and PayEntries setters push IsValid,
 * HasErrors and SelectedPayElement notifications up to the parent. Validity, change tracking and
 * saving all recurse from the parent into its entries, so a row is invalid whenever any entry has
 * a pay type with no matched pay element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Druid.MVVM.WPF.Validation;
using ImportTimesheets.AppServices.Interfaces.DTOs;
using Common.UI;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

namespace ImportTimesheets.UI.Wrappers
{
    public class ImportTimesheetsWrapper : SelectableWrapperBase<EmployeeTimesheetDTO>
    {
        private int _reference;
        private string _surname;
        private string _forname;
        public DateTime? _lastImportDate;
        private string _note;
        public double _totalHours;
        public string _payType;
        public bool _isExpanded;
        public ICollection<EmployeeTimesheetPayElementDTO> _payElement;
        public bool _updatedInCurrentPayPeriod;
        public EmployeeTimesheetPayElementDTO _selectedPayElement;
        public double _timesheetHours;
        public IEnumerable<ImportTimesheetsWrapper> _payEntries;
        private ICollection<EmployeeTimesheetDTO> _children;
        /// <summary>
        /// Null for a top-level row; it is set only through SetParent on pay-entry rows, and it
        /// decides IsParent and IsChild.
        /// </summary>
        private ImportTimesheetsWrapper _parent;

        public ImportTimesheetsWrapper(EmployeeTimesheetDTO dto)
            : base(dto)
        {
            // On by default, so the first pay element chosen for a child is announced to its
            // parent; callers can switch it off to set values without that notice.
            RaiseSelectedPayElementChanged = true;
        }

        public override void Initialise(Druid.MVVM.WPF.View.IView view)
        {
            base.Initialise(view);
            // Validation is switched on after base initialisation, so the MethodValidation
            // properties report their messages.
            EnableValidation(true);
        }

        /// <summary>
        /// Returns an error text for two properties. SelectedPayElement fails when a pay type is
        /// present but no element is matched. PayEntries fails on the first entry that is not
        /// valid. Any other name falls through to the base check.
        /// </summary>
        public override string IsPropertyValid(string propertyName)
        {
            switch (propertyName)
            {
                case "SelectedPayElement":
                    if (!string.IsNullOrEmpty(PayType) && SelectedPayElement == null)
                    {
                        return "This Pay Type has not yet been matched to a Pay Element.";
                    }

                    break;

                case "PayEntries":
                    if (PayEntries != null)
                    {
                        foreach (var payEntry in PayEntries)
                        {
                            if (!payEntry.IsValid)
                            {
                                return "A payment is invalid for this entry";
                            }
                        }
                    }
                    break;
            }

            return base.IsPropertyValid(propertyName);
        }

        public int Reference
        {
            get => _reference;
            set => Set(() => Reference, ref _reference, value);
        }

        public string Surname
        {
            get => _surname;
            set => Set(() => Surname, ref _surname, value);
        }

        public string Forename
        {
            get => _forname;
            set => Set(() => Forename, ref _forname, value);
        }

        public DateTime? LastImportProcessDate
        {
            get => _lastImportDate;
            set => Set(() => LastImportProcessDate, ref _lastImportDate, value);
        }

        public string Note
        {
            get => _note;
            set => Set(() => Note, ref _note, value);
        }

        public double TotalHours
        {
            get => _totalHours;
            set => Set(() => TotalHours, ref _totalHours, value);
        }

        public string PayType
        {
            get => _payType;
            set => Set(() => PayType, ref _payType, value);
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                Set(() => IsExpanded, ref _isExpanded, value);
                RaisePropertyChanged("IsExpanded");
            }
        }

        public ICollection<EmployeeTimesheetPayElementDTO> PayElement
        {
            get => _payElement;
            set => Set(() => PayElement, ref _payElement, value);
        }

        public bool UpdatedInCurrentPayPeriod
        {
            get => _updatedInCurrentPayPeriod;
            set => Set(() => UpdatedInCurrentPayPeriod, ref _updatedInCurrentPayPeriod, value);
        }

        public bool RaiseSelectedPayElementChanged { get; set; }

        [MethodValidation]
        public EmployeeTimesheetPayElementDTO SelectedPayElement
        {
            get => _selectedPayElement;
            set
            {
                // Kept so the parent is told about a newly chosen element only when this row had
                // none before, not on every later change.
                var original = _selectedPayElement;
                Set(() => SelectedPayElement, ref _selectedPayElement, value);
                // Only child rows notify, because the parent's IsValid and HasErrors depend on
                // every entry's matched element.
                if (_parent != null)
                {
                    RaisePropertyChanged(() => IsValid);
                    _parent.RaisePropertyChanged("IsValid");
                    _parent.RaisePropertyChanged("HasErrors");

                    if (original == null && RaiseSelectedPayElementChanged)
                    {
                        // Sends this row's pay type together with the new element, e.g. pay type
                        // OT first matched to an element passes that pair to listeners of the
                        // parent's SelectedPayElement change.
                        _parent.RaisePropertyChanged("SelectedPayElement", new SelectedPayElementChanged(),
                            new SelectedPayElementChanged
                            {
                                ServerPayType = PayType,
                                PayElement = value
                            }, true);
                    }
                }
            }
        }

        public double TimesheetHours
        {
            get => _timesheetHours;
            set => Set(() => TimesheetHours, ref _timesheetHours, value);
        }

        protected override void Save(EmployeeTimesheetDTO dto)
        {
            // Saves this row through the base first, then asks each pay entry to save itself, so
            // edits to child rows are written along with the parent.
            base.Save(dto);

            if (PayEntries != null)
            {
                foreach (var payEntry in PayEntries)
                {
                    payEntry.Save();
                }
            }
        }

        [MethodValidation]
        public IEnumerable<ImportTimesheetsWrapper> PayEntries
        {
            get => _payEntries;
            set
            {
                Set(() => PayEntries, ref _payEntries, value);
                // For a child row, replacing its entries can change the parent's validity, so the
                // parent's IsValid, HasErrors and SelectedPayElement are re-raised.
                if (_parent != null)
                {
                    RaisePropertyChanged(() => IsValid);
                    _parent.RaisePropertyChanged("IsValid");
                    _parent.RaisePropertyChanged("HasErrors");
                    _parent.RaisePropertyChanged("SelectedPayElement");
                }
            }
        }

        public ICollection<EmployeeTimesheetDTO> Children
        {
            get => _children;
            set => _children = value;
        }

        public void SetParent(ImportTimesheetsWrapper parent)
        {
            _parent = parent;
        }

        public bool IsParent => _parent == null;
        public bool IsChild => _parent != null;

        public bool HasNote => !string.IsNullOrEmpty(Note);

        public override bool HasChanged
        {
            get
            {
                // Reports a change when the base does; failing that, it checks whether any pay
                // entry has changed. With null entries, only the base result counts.
                var result = base.HasChanged;
                if (result)
                {
                    return result;
                }

                if (PayEntries != null)
                {
                    return PayEntries.Any(x => x.HasChanged);
                }

                return result;
            }
        }

        /// <summary>
        /// Only top-level rows show errors. An invalid child makes its parent invalid, so the
        /// message in Errors appears once on the parent rather than on each entry.
        /// </summary>
        public bool HasErrors => !IsValid && IsParent;

        public string[] Errors
        {
            get
            {
                if (HasErrors)
                {
                    return new[] { "This employee has Pay Types which have not been matched to a Pay Element." };
                }

                return null;
            }
        }

        public bool DisplayNoteAdvice => true;

        /// <summary>
        /// A row is valid when it has no pay type or has a matched element, and every pay entry is
        /// valid in turn; e.g. a pay type set with no element returns false at once.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                if (SelectedPayElement == null && !string.IsNullOrEmpty(PayType))
                {
                    return false;
                }

                if (PayEntries != null)
                {
                    if (PayEntries.Any(x => !x.IsValid))
                    {
                        return false;
                    }
                }

                return true;
            }

            set
            {

            }

        }
    }
}
