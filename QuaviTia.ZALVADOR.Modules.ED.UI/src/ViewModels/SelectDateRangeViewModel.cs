/*
 * Collects a from and to date for a wizard stage and validates them against each other and a fixed
 * earliest date of 1 November 2014. The two property setters notify each other, so editing one
 * date makes the binding re-validate the other. IsPropertyValid turns the same checks that IsValid
 * uses into resource message keys, one message for each bound property. ReloadDataRequired starts
 * false after Initialise and becomes true whenever either date actually changes.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using Druid.MVVM.WPF;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using Common.UI.Helpers;
using GalaSoft.MvvmLight.Command;
using UK.Payroll.Common.Theme;

namespace ED.UI.ViewModels
{
    using Common.UI.Interfaces;

    public class SelectDateRangeViewModel : StageViewModelBase
    {
        public SelectDateRangeViewModel(INavigationService ns)
            : base(ns)
        {
        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);
            EnableValidation(false);
            // This is reset after base.Initialise, so the flag only reports date changes made
            // after the stage is shown.
            ReloadDataRequired = false; 
        }

        public bool ReloadDataRequired { get; set; }

        public DateTime MinDate
        {
            get
            {
                return new DateTime(2014, 11, 1);
            }
        }

        #region Bindings

        private DateTime? _fromDate;

        [MethodValidation]
        public DateTime? FromDate
        {
            get
            {
                return _fromDate;
            }
            set
            {
                // Set returns true only when the value differs, so reassigning the same date
                // leaves ReloadDataRequired and ToDate's validation untouched.
                if (Set(() => FromDate, ref _fromDate, value))
                {
                    ReloadDataRequired = true;
                    // The date range rule involves both dates, so ToDate is re-raised to refresh
                    // its validation message.
                    RaisePropertyChanged(() => ToDate);
                }
            }
        }

        private DateTime? _toDate;

        [MethodValidation]
        public DateTime? ToDate
        {
            get
            {
                return _toDate;
            }
            set
            {
                if (Set(() => ToDate, ref _toDate, value))
                {
                    ReloadDataRequired = true;
                    RaisePropertyChanged(() => FromDate);
                }
            }
        }

        /// <summary>
        /// It returns a message for the named property, or an empty string when that property is
        /// valid or is neither date.
        /// </summary>
        public override string IsPropertyValid(string propertyName)
        {
            if (propertyName.ToLower() == "fromdate" && !FromDateIsValid)
            {
                if (!FromDate.HasValue)
                {
                    return ResourceHelper.GetString("NoDateEntered");
                }
                // The messages are chosen in order: a missing date, then a from date later than
                // the to date, then a date before MinDate.
                if (ToDate.HasValue && (FromDate.HasValue && ToDate.HasValue && FromDate.Value > ToDate.Value))
                {
                    return ResourceHelper.GetString("FromDateAfterToDate");
                }
                // For example, a from date of 15 October 2014 with no to date reaches here, and
                // MinDate is formatted into the message.
                return String.Format(ResourceHelper.GetString("InvalidFromDateFormat"), MinDate);
            }
            if (propertyName.ToLower() == "todate" && !ToDateIsValid)
            {
                if (!ToDate.HasValue)
                {
                    return ResourceHelper.GetString("NoDateEntered");
                }
                // This single message covers a to date that is earlier than the from date, because
                // the to date is not compared with MinDate.
                return ResourceHelper.GetString("InvalidToDateFormat");
            }
            return string.Empty;
        }

        private bool FromDateIsValid
        {
            get
            {
                // Equal dates pass this check, so From = To = 1 January 2015 is valid for both
                // properties.
                if (ToDate != null && FromDate != null && (ToDate < FromDate))
                {
                    return false;
                }
                if (FromDate != null)
                {
                    return DateTime.Compare(FromDate.Value, MinDate) >= 0;
                }
                // A missing from date is invalid, even if a to date is set.
                return false;
            }
        }

        private bool ToDateIsValid
        {
            get
            {
                if (ToDate == null)
                {
                    return false;
                }

                if (FromDate != null)
                {
                    // With no from date, any to date is accepted here, and the from date's own
                    // check then fails instead.
                    return (ToDate >= FromDate);
                }

                return true;
            }
        }


        #endregion

        #region Commands

        private RelayCommand _launchHistoricalPayslipUploadInfoUrlCommand;

        public ICommand LaunchHistoricalPayslipUploadInfoUrlCommand
        {
            get
            {
                // The command is created on first access and reused after that.
                if (_launchHistoricalPayslipUploadInfoUrlCommand == null)
                {
                    _launchHistoricalPayslipUploadInfoUrlCommand = new RelayCommand(LaunchHistoricalPayslipUploadInfoUrl);
                }
                return _launchHistoricalPayslipUploadInfoUrlCommand;
            }
        }

        #endregion

        private void LaunchHistoricalPayslipUploadInfoUrl()
        {
            WebNavHelper.NavigateTo(ResourceHelper.GetString("Help.LaunchHistoricalPayslipUploadInfoUrl.RedirectId"));
        }

        public override bool IsValid
        {
            get
            {
                // Both dates must be present and ordered, and the from date must be on or after
                // MinDate.
                return FromDateIsValid && ToDateIsValid;
            }
        }
    }
}
