/*
 * Adapts a WorkerPostponementDTO for a WPF form where the user picks no postponement, a
 * postponement period, or an end date. Three check flags and WorkerPostponementType drive each
 * other: setting one flag true moves the type and clears the other two flags, and setting the type
 * turns its own flag on. Choosing a period, either as an enum value or as an option entry, keeps
 * both in step and rebuilds a text listing assessment start dates taken from the DTO's StartDate
 * table. End-date bounds come from the staging date passed in, and IsPropertyValid checks only the
 * input that belongs to whichever flag is on.
 */
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.Wrappers;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using AE.UI.Helpers;
using SDK.API.Interfaces.DTOs;

namespace AE.UI.Wrappers
{
    public class WorkerPostponementWrapper : WrapperBase<WorkerPostponementDTO>
    {
        #region Fields
        /// <summary>
        /// None starts checked while the type field holds the enum's default, so flags and type are
        /// only brought into step once a setter runs.
        /// </summary>
        private bool _workerPostponementNoneChecked = true;
        private bool _workerPostponementPeriodChecked;
        private bool _workerPostponementDateChecked;
        private WorkerPostponementType _workerPostponementType;
        private WorkerPostponementPeriod _workerPostponementPeriod;
        private const int END_DATE_MONTH_PROJECTION = 3; // End date can be entered up to 3 months after duty start date
        private DateTime? _workerPostponementEndDate;
        private EnumInfo<WorkerPostponementPeriod> _selectedWorkerPostponementPeriod;
        /// <summary>
        /// Reference point for both end-date bounds and for the end-date checks in IsPropertyValid.
        /// </summary>
        private DateTime _stagingDate;
        private ObservableCollection<EnumInfo<WorkerPostponementPeriod>>
            _workerPostponementPeriodOptions;
        /// <summary>
        /// Replaced as a whole, never appended to, each time the period changes.
        /// </summary>
        private string _workerPostponementPeriodAssessmentDates = string.Empty;
        #endregion
        #region Constructors
        public WorkerPostponementWrapper(WorkerPostponementDTO dto, DateTime stagingDate,
            ObservableCollection<EnumInfo<WorkerPostponementPeriod>> workerPostponementPeriodOptions) : base(dto)
        {
            // Both fields are assigned before the selection below, because the period setter it
            // reaches skips all its work while the options collection is null.
            _stagingDate = stagingDate;
            _workerPostponementPeriodOptions = workerPostponementPeriodOptions;

            // Picks the option whose Value matches the DTO's period. Through the selection setter
            // this also sets WorkerPostponementPeriod and builds the dates text, unless the DTO's
            // period equals the enum's default, in which case Set sees no change and the text
            // stays empty.
            SelectedWorkerPostponementPeriod =
            WorkerPostponementPeriodOptions.Where(wpp => wpp.Value == dto.WorkerPostponementPeriod).FirstOrDefault();
        }
        #endregion
        #region Properties
        [MethodValidation]
        public bool WorkerPostponementPeriodChecked
        {
            get
            {
                return _workerPostponementPeriodChecked;
            }
            set
            {
                // The cascade ends because the type setter sets this flag to true again, which Set
                // sees as no change. Example: checking Period sets the type to Period, whose
                // switch re-sets this flag, and then Date and None are cleared. Setting the flag
                // to false only clears it and leaves the type as it was.
                if (Set(() => WorkerPostponementPeriodChecked, ref _workerPostponementPeriodChecked, value))
                {
                    if (value)
                    {
                        if (WorkerPostponementType != WorkerPostponementType.WorkerPostponementPeriod)
                        {
                            WorkerPostponementType = WorkerPostponementType.WorkerPostponementPeriod;
                        }
                        WorkerPostponementDateChecked = false;
                        WorkerPostponementNoneChecked = false;
                    }
                    // Raised for both true and false, since IsPropertyValid checks
                    // SelectedWorkerPostponementPeriod only while this flag is on.
                    RaisePropertyChanged(() => SelectedWorkerPostponementPeriod);
                }
            }
        }

        [MethodValidation]
        public bool WorkerPostponementDateChecked
        {
            get
            {
                return _workerPostponementDateChecked;
            }
            set
            {
                if (Set(() => WorkerPostponementDateChecked, ref _workerPostponementDateChecked, value))
                {
                    if (value)
                    {
                        if (WorkerPostponementType != WorkerPostponementType.WorkerPostponementDate)
                        {
                            WorkerPostponementType = WorkerPostponementType.WorkerPostponementDate;
                        }
                        WorkerPostponementPeriodChecked = false;
                        WorkerPostponementNoneChecked = false;
                    }
                    // The end-date check in IsPropertyValid depends on this flag, so the end date
                    // is re-announced whenever the flag changes.
                    RaisePropertyChanged(() => WorkerPostponementEndDate);
                }
            }
        }

        [MethodValidation]
        public bool WorkerPostponementNoneChecked
        {
            get
            {
                return _workerPostponementNoneChecked;
            }
            set
            {
                // No other property is re-announced here, as no validation rule depends on this
                // flag.
                if (Set(() => WorkerPostponementNoneChecked, ref _workerPostponementNoneChecked, value))
                {
                    if (value)
                    {
                        if (WorkerPostponementType != WorkerPostponementType.WorkerPostponementNone)
                        {
                            WorkerPostponementType = WorkerPostponementType.WorkerPostponementNone;
                        }
                        WorkerPostponementPeriodChecked = false;
                        WorkerPostponementDateChecked = false;
                    }
                }
            }
        }

        public WorkerPostponementType WorkerPostponementType
        {
            get
            {
                return _workerPostponementType;
            }
            set
            {
                // The switch runs only on a real change, and each case turns one flag on, whose
                // setter then clears the other two.
                if (Set(() => WorkerPostponementType, ref _workerPostponementType, value))
                {
                    /*
                     * Goal: only one of WorkerPostponementPeriodChecked or WorkerPostponementDateChecked is true at any one time
                     */
                    switch (_workerPostponementType)
                    {
                        case WorkerPostponementType.WorkerPostponementPeriod:
                            WorkerPostponementPeriodChecked = true;
                            break;
                        case WorkerPostponementType.WorkerPostponementDate:
                            WorkerPostponementDateChecked = true;
                            break;
                        // Values outside the named cases also end up checking None.
                        case WorkerPostponementType.WorkerPostponementNone:
                        default:
                            WorkerPostponementNoneChecked = true;
                            break;
                    }
                }
            }
        }

        [MethodValidation]
        public EnumInfo<WorkerPostponementPeriod> SelectedWorkerPostponementPeriod
        {
            get
            {
                return _selectedWorkerPostponementPeriod;
            }
            set
            {
                if (Set(() => SelectedWorkerPostponementPeriod, ref _selectedWorkerPostponementPeriod, value))
                {
                    // The period setter looks up the first option with this Value and assigns it
                    // back, which Set treats as no change when it is this same entry.
                    WorkerPostponementPeriod = value.Value;
                }
            }
        }

        public ObservableCollection<EnumInfo<WorkerPostponementPeriod>> WorkerPostponementPeriodOptions
        {
            get
            {
                return _workerPostponementPeriodOptions;
            }
        }
        public SDK.API.Interfaces.Enumerations.WorkerPostponementPeriod WorkerPostponementPeriod
        {
            get { return _workerPostponementPeriod; }
            set
            {
                // Runs only on a real change and once options exist. First throws if no option
                // carries the value, so every period set here must appear among the options.
                if (Set(() => WorkerPostponementPeriod, ref _workerPostponementPeriod, value) && WorkerPostponementPeriodOptions != null)
                {
                    var workerPostponementMessage = new StringBuilder();

                    SelectedWorkerPostponementPeriod = WorkerPostponementPeriodOptions.Where(w => w.Value == value).First();

                    if (DTO.StartDate != null)
                    {
                        // StartDate pairs each period with a table of dates. A period with no
                        // entry yields a default pair whose Value is null, which leaves the
                        // message empty.
                        var periods = DTO.StartDate.Where(p => p.Key == value).FirstOrDefault();
                        if (periods.Value != null)
                        {
                            var employeeDates = periods.Value;
                            workerPostponementMessage.AppendLine("You'll need to start assessing your employee from:");
                            // Each entry adds one line made of the key's name, " employees: " and
                            // its date in long form. period.Value.Value reads a nullable date, so
                            // every entry needs a date.
                            foreach (var period in employeeDates)
                            {
                                workerPostponementMessage.Append(period.Key.ToString());
                                workerPostponementMessage.Append(" employees: ");
                                workerPostponementMessage.Append(period.Value.Value.ToLongDateString());
                                workerPostponementMessage.Append(Environment.NewLine);
                            }
                        }
                    }


                    // Assigned even when empty, so a period without dates clears the text left by
                    // the previous one.
                    WorkerPostponementPeriodAssessmentDates = workerPostponementMessage.ToString();

                }
            }
        }

        public virtual string WorkerPostponementPeriodAssessmentDates
        {
            get { return _workerPostponementPeriodAssessmentDates; }
            set
            {
                Set(() => WorkerPostponementPeriodAssessmentDates, ref _workerPostponementPeriodAssessmentDates, value);
            }
        }

        public DateTime SelectableEndDateStart
        {
            get
            {
                // Earliest possible selectable End Date is one day after the staging date
                return _stagingDate.AddDays(1);
            }
        }

        public DateTime SelectableEndDateEnd
        {
            get
            {
                // Latest possible selectable End Date is 3 months after the staging date
                return _stagingDate.AddMonths(END_DATE_MONTH_PROJECTION);
            }
        }

        /// <summary>
        /// Stored without checks; the range rules are applied only in IsPropertyValid.
        /// </summary>
        [MethodValidation]
        public DateTime? WorkerPostponementEndDate
        {
            get
            {
                return _workerPostponementEndDate;
            }
            set
            {
                Set(() => WorkerPostponementEndDate, ref _workerPostponementEndDate, value);
            }
        }

        #endregion
        #region Validation
        /// <summary>
        /// An empty string means valid. Only the end date, while the date flag is on, and the
        /// period selection, while the period flag is on, are checked. Every other property passes.
        /// </summary>
        public override string IsPropertyValid(string propertyName)
        {
            var errorMessage = string.Empty;

            if (WorkerPostponementDateChecked && propertyName == "WorkerPostponementEndDate")
            {
                // A null date, or one after SelectableEndDateEnd, gets the range message. A date
                // on or before the staging date is not past the end, so it falls through to the
                // second message. A date passes only if it is after the staging date and no later
                // than SelectableEndDateEnd.
                if (!WorkerPostponementEndDate.HasValue || WorkerPostponementEndDate > SelectableEndDateEnd)
                {
                    errorMessage = $"A date must be entered that is within {END_DATE_MONTH_PROJECTION} months of the duty start date (between {SelectableEndDateStart:d} and {SelectableEndDateEnd:d}).";
                }
                else if (WorkerPostponementEndDate <= _stagingDate)
                {
                    errorMessage = $"You must enter a date that's after your duty start date. Your duty start date is {_stagingDate:d}";
                }
            }
            else if (WorkerPostponementPeriodChecked && propertyName == "SelectedWorkerPostponementPeriod")
            {
                // The enum's None member is rejected as a selection.
                if (WorkerPostponementPeriod == WorkerPostponementPeriod.None)
                {
                    errorMessage = "A postponement period must be selected.";
                }                   
            }

            return errorMessage;
        }

        #endregion
    }
}
