/*
 * Backs a message dialog: Initialise takes a MessageArgs, picks the icon, refreshes every binding
 * and, for timed messages, starts a countdown. The positive, negative and cancel commands each
 * record a result and ask the view to close, and OnClosed then sends that result back through the
 * MessageArgs. A timed dialog ticks once a second from five, shows the seconds left in the
 * positive button's text, and takes the positive action itself when the count reaches zero.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;

namespace Common.UI.Services.ViewModels
{
    public class DialogViewModel : ViewModelBase
    {
        /// <summary>
        /// Created on the first timed Initialise and reused after that.
        /// </summary>
        private DispatcherTimer _timer;
        private const int _timeToClose = 5;

        public DialogViewModel(INavigationService vs) : base(vs)
        {
            PositiveCommand = new RelayCommand(DoPositive);
            NegativeCommand = new RelayCommand(DoNegative);
            CancelCommand = new RelayCommand(DoCancel);
        }

        /// <summary>
        /// Initialise the automatic close timer
        /// </summary>
        private void InitTimer()
        {
            // The Tick handler is attached only when the timer is created, so a repeat call resets
            // the count to five without adding a second handler.
            if (_timer == null)
            {
                _timer = new DispatcherTimer();
                _timer.Interval = TimeSpan.FromSeconds(1);
                _timer.Tick += _timer_Tick;
            }

            // Set the time remaining
            TimeRemaining = _timeToClose;
            // Start the countdown
            _timer.Start();
        }

        /// <summary>
        /// A timer tick has occurred
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _timer_Tick(object sender, EventArgs e)
        {
            // Decrease the time remaining
            TimeRemaining--;

            // Example: starting at 5, the fifth tick brings the count to 0 about five seconds
            // after start, which stops the timer and closes the dialog as if the positive button
            // were pressed.
            if (TimeRemaining == 0)
            {
                // Stop the timer
                _timer.Stop();
                // Perform positive action
                DoPositive();
            }
        }

        /// <summary>
        /// Time remaining before auto close
        /// </summary>
        private int _timeRemaining = _timeToClose;
        private int TimeRemaining
        {
            get { return _timeRemaining; }
            // Set reports whether the value changed, so PositiveText is re-announced only on an
            // actual change.
            set
            {
                // If the time is changed change the positive button to show the time remaining
                if (Set(() => TimeRemaining, ref _timeRemaining, value))
                {
                    // Raise change for button text
                    RaisePropertyChanged(() => PositiveText);
                }
            }
        }

        private string _icon = MessageBoxImage.Asterisk.ToString();
        /// <summary>
        /// Default used until Initialise runs: an information message with an OK button and empty
        /// text.
        /// </summary>
        private MessageArgs _messageArgs = new MessageArgs(MessageTypeEnum.Information, string.Empty, default(string), MessageBoxButton.OK);

        public override void Initialise<A>(IView view, A args)
        {
            // Args of another type leave _messageArgs null; PositiveText then returns an empty
            // string and the icon keeps its previous value.
            _messageArgs = args as MessageArgs;

            if (_messageArgs != null)
            {
                _icon = GetMessageIcon(_messageArgs.MessageType);
            }

            base.Initialise(view, args);
            // Notifies for every property because the text and visibility values all read from the
            // replaced MessageArgs.
            RaiseAllPropertyChanged();

            // If the timer option is set to true start it off
            if (_messageArgs != null && _messageArgs.IsTimed)
            {
                InitTimer();
            }
        }

        public string Details { get { return _messageArgs.Details; } }
        public bool ShowDetails { get { return !string.IsNullOrEmpty(Details); } }
        public string Caption { get { return _messageArgs.Caption; } }
        public string Message { get { return _messageArgs.Message; } }
        public bool CanShowNegative { get { return _messageArgs.ShowNegative; } }
        public bool CanShowCancel { get { return _messageArgs.ShowCancel; } }
        public string Icon { get { return _icon; } }
        public bool IsMessageVisible
        {
            get { return true; }
        }
        public string PositiveText
        {
            get
            {
                if (_messageArgs != null && _messageArgs.IsTimed)
                {
                    // For example, positive text OK with three seconds left shows as OK (3).
                    return $"{_messageArgs.PositiveText} ({TimeRemaining})";
                }
                return _messageArgs == null ? string.Empty : _messageArgs.PositiveText;
            }
        }
        public string NegativeText { get { return _messageArgs.NegativeText; } }
        public string CancelText { get { return _messageArgs.CancelText; } }

        private string GetMessageIcon(MessageTypeEnum messageType)
        {
            // Image logic
            switch (messageType)
            {
                case MessageTypeEnum.Warning:
                    // The icon is the MessageBoxImage name as a string, for example Hand for
                    // errors; any other type, including Information, gets Asterisk.
                    return MessageBoxImage.Exclamation.ToString();
                case MessageTypeEnum.Error:
                    return MessageBoxImage.Hand.ToString();
                case MessageTypeEnum.Question:
                    return MessageBoxImage.Question.ToString();
                default:
                    return MessageBoxImage.Asterisk.ToString();
            }
        }

        public ICommand PositiveCommand { get; private set; }
        public ICommand NegativeCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        public override void OnClosed()
        {
            base.OnClosed();

            // If the dialog closes without any command having run, the default value of
            // MessageResultEnum is sent.
            _messageArgs.SendResult(_result);
        }

        private MessageResultEnum _result;

        private void DoPositive()
        {
            _result = GetPositiveResult();
            OnRequestClose(result =>
            {
            });

        }

        private MessageResultEnum GetPositiveResult()
        {
            var returnValue = MessageResultEnum.OK;

            // Yes/No style dialogs answer Yes for the positive button; OK and OKCancel answer OK.
            switch (_messageArgs.Buttons)
            {
                case MessageBoxButton.YesNo:
                case MessageBoxButton.YesNoCancel:
                    returnValue = MessageResultEnum.Yes;
                    break;
            }

            return returnValue;
        }

        private void DoNegative()
        {
            // Always No, whatever buttons the dialog shows.
            _result = MessageResultEnum.No;
            OnRequestClose(result =>
            {
            });
        }

        private void DoCancel()
        {
            _result = MessageResultEnum.Cancel;
            OnRequestClose(result =>
            {
            });
        }
    }
}
