using System;
using System.Collections.Generic;
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// The choice of the absences to fetch from the online service: the statuses ticked
    /// (submitted, accepted, rejected) and the range of the dates they were created on. OK closes
    /// with them under "AbsenceStatuses" (a list of <typeparamref name="TStatus"/>, the absence
    /// status of the screen that opens it, whose SUBMITTED, ACCEPTED and REJECTED these are),
    /// "CreatedStartDate" and "CreatedEndDate"; Cancel closes with nothing.
    /// </summary>
    public class AdditionalAbsencesFilterViewModel<TStatus> : BindableBase, IDialogAware where TStatus : struct, Enum
    {
        private IDialogParams _parameters;
        private bool _submitted;
        private bool _accepted;
        private bool _rejected;
        private DateTime _createdStartDate = DateTime.Today;
        private DateTime _createdEndDate = DateTime.Today;

        public AdditionalAbsencesFilterViewModel()
        {
            OkCommand = new DelegateCommand(OnOk);
            CancelCommand = new DelegateCommand(() => RequestClose?.Invoke(new DialogResult(ButtonResult.Cancel)));
        }

        public event Action<IDialogResult> RequestClose;

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }

        public string Title => ResourceHelper.GetString("Import.AbsencesFilter.Title");

        /// <summary>The dialog's width in pixels, from its size.</summary>
        public double Width => (double)(_parameters?.Size ?? DialogSize.Small);

        public bool Submitted
        {
            get => _submitted;
            set => SetProperty(ref _submitted, value);
        }

        public bool Accepted
        {
            get => _accepted;
            set => SetProperty(ref _accepted, value);
        }

        public bool Rejected
        {
            get => _rejected;
            set => SetProperty(ref _rejected, value);
        }

        public DateTime CreatedStartDate
        {
            get => _createdStartDate;
            set => SetProperty(ref _createdStartDate, value);
        }

        public DateTime CreatedEndDate
        {
            get => _createdEndDate;
            set => SetProperty(ref _createdEndDate, value);
        }

        public bool CanCloseDialog() => true;

        public void OnDialogClosed()
        {
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            parameters.TryGetValue("Parameters", out _parameters);
            RaisePropertyChanged(nameof(Width));
        }

        private void OnOk()
        {
            var statuses = new List<TStatus>();
            if (Submitted)
                statuses.Add(Status("SUBMITTED"));
            if (Accepted)
                statuses.Add(Status("ACCEPTED"));
            if (Rejected)
                statuses.Add(Status("REJECTED"));

            RequestClose?.Invoke(new DialogResult(ButtonResult.OK, new DialogParameters
            {
                { "AbsenceStatuses", statuses },
                { "CreatedStartDate", CreatedStartDate },
                { "CreatedEndDate", CreatedEndDate }
            }));
        }

        private static TStatus Status(string name) => (TStatus)Enum.Parse(typeof(TStatus), name);
    }
}
