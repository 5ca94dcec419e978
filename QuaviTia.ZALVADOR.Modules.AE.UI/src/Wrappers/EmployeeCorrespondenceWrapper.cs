/*
 * Wraps an employee correspondence record as an editable, validatable row. Selecting a row with no
 * DateGiven stamps it with the current time and makes it editable, and becoming editable switches
 * validation on. Deselecting turns validation off, calls UndoAll and refreshes every binding.
 * SentBy text and SelectedSentByOption are kept in step by matching option descriptions, and
 * IsPropertyValid supplies the messages for the validated properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SDK.API.Interfaces.DTOs;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.Wrappers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace AE.UI.Wrappers
{
    public class EmployeeCorrespondenceWrapper : WrapperBase<EmployeeCorrespondenceDTO>
    {
        public EmployeeCorrespondenceWrapper(EmployeeCorrespondenceDTO dto) : base(dto)
        { }

        #region Private fields
        private bool _isSelected;
        private bool _isEditable;
        /// <summary>
        /// The date fields start at DateTime.MinValue rather than null, so HasValue is true until a
        /// null is assigned.
        /// </summary>
        private DateTime? _dateDue = DateTime.MinValue;
        private DateTime? _dateGiven = DateTime.MinValue;
        private DateTime? _schemeStartDate = DateTime.MinValue;
        private string _employeeName = string.Empty;
        private string _group = string.Empty;
        private CorrespondenceFormat _format = CorrespondenceFormat.Print;
        private AEInformationGiven _informationType;
        private string _niNumber = string.Empty;
        private int _reference;
        private string _sentBy = string.Empty;
        private EnumInfo<AECorrespondenceSentBy> _selectedSentByOption;
        private static IEnumerable<EnumInfo<AECorrespondenceSentBy>> _sentByOptions;

        #endregion

        #region Public Properties

        #region Non-validatable Properties

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Reacts only when Set reports a change. Selecting sets the date and editability
                // only while DateGiven is null; if a date is already present, IsEditable is left
                // as it was. Deselecting always clears IsEditable.
                if (Set(() => IsSelected, ref _isSelected, value))
                {
                    if (value)
                    {
                        if (!DateGiven.HasValue)
                        {
                            DateGiven = DateTime.Now;
                            IsEditable = true;
                        }
                    }
                    else
                    {
                        IsEditable = false;
                    }
                }
            }
        }

        public bool IsEditable
        {
            get => _isEditable;
            set
            {
                if (Set(() => IsEditable, ref _isEditable, value))
                {
                    if (value)
                    {
                        EnableValidation();
                    }
                    else
                    {
                        // Validation is disabled before UndoAll, and RaiseAllPropertyChanged
                        // follows it so bindings re-read every property after it runs.
                        DisableValidation();
                        UndoAll();
                        
                        RaiseAllPropertyChanged();
                    }
                }
            }
        }

        #endregion

        #region DTO wrapped properties

        public string Group
        {
            get => _group;
            set => Set(() => Group, ref _group, value);
        }

        public DateTime? DateDue
        {
            get => _dateDue;
            set => Set(() => DateDue, ref _dateDue, value);
        }

        [MethodValidation]
        public DateTime? DateGiven
        {
            get => _dateGiven;
            set => Set(() => DateGiven, ref _dateGiven, value);
        }

        [MethodValidation]
        public DateTime? SchemeStartDate
        {
            get => _schemeStartDate;
            set => Set(() => SchemeStartDate, ref _schemeStartDate, value);
        }

        public string EmployeeName
        {
            get => _employeeName;
            set => Set(() => EmployeeName, ref _employeeName, value);
        }

        public CorrespondenceFormat Format
        {
            get => _format;
            set => Set(() => Format, ref _format, value);
        }

        public AEInformationGiven InformationType
        {
            get => _informationType;
            set => Set(() => InformationType, ref _informationType, value);
        }

        public string NINumber
        {
            get => _niNumber;
            set => Set(() => NINumber, ref _niNumber, value);
        }

        public int Reference
        {
            get => _reference;
            set => Set(() => Reference, ref _reference, value);
        }

        public string SentBy
        {
            get => _sentBy;
            set
            {
                if (Set(() => SentBy, ref _sentBy, value))
                {
                    // Looks up the option whose Description equals the new text. No match sets
                    // SelectedSentByOption to null, which IsPropertyValid then reports as an
                    // error.
                    SelectedSentByOption = SentByOptions.FirstOrDefault(s => s.Description == SentBy);
                }
            }
        }

        [MethodValidation]
        public EnumInfo<AECorrespondenceSentBy> SelectedSentByOption
        {
            get => _selectedSentByOption;
            set
            {
                if (Set(() => SelectedSentByOption, ref _selectedSentByOption, value))
                {
                    // The description check stops the two setters calling each other in a loop:
                    // after SentBy sets the option, this setter finds SentBy already equal and
                    // stops. A null option leaves SentBy unchanged.
                    if (value != null && SentBy != value.Description)
                    {
                        SentBy = value.Description;
                    }
                }
            }
        }

        #region Enumarated List of Correspondence and Reason Options defined on SearchView and Maintainance

        /// <summary>
        /// Cached in a static field on first read and shared by every wrapper instance.
        /// </summary>
        public static IEnumerable<EnumInfo<AECorrespondenceSentBy>> SentByOptions
        {
            get
            {
                if (_sentByOptions == null)
                {
                    _sentByOptions = EnumHelper.GetEnumInfo<AECorrespondenceSentBy>();
                }

                return _sentByOptions;
            }

        }

        #endregion

        public IClientIdentifier Parent { get; set; }
        public IClientIdentifier UID { get; set; }

        #endregion

        #region IDataErrorInfo Members

        /// <summary>
        /// Only SelectedSentByOption and DateGiven have checks, and each fails only on null. Every
        /// other name, including SchemeStartDate, returns an empty string, meaning no error.
        /// </summary>
        public override string IsPropertyValid(string propertyName)
        {
            if (propertyName == "SelectedSentByOption")
            {
                if (SelectedSentByOption == null)
                {
                    return "Please select an option";
                }
            }

            if (propertyName == "DateGiven")
            {
                if (DateGiven == null)
                {
                    return "Please enter a date";
                }
            }

            return string.Empty;
        }

        #endregion

        #endregion
    }
}
