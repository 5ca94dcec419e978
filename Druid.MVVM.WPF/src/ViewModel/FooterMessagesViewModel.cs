using System;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using Druid.MVVM.WPF.Services;

namespace Druid.MVVM.WPF.ViewModel
{
    /// <summary>A message shown in a page footer.</summary>
    public class FooterMessage
    {
        public string Message { get; set; }

        public MessageTypeEnum MessageType { get; set; }
    }

    /// <summary>
    /// The messages of a page footer. Once initiated it shows each message in turn, moving on every
    /// few seconds; Terminate stops it and clears the messages.
    /// </summary>
    public class FooterMessagesViewModel : GalaSoft.MvvmLight.ObservableObject
    {
        private static readonly TimeSpan MessageInterval = TimeSpan.FromSeconds(5);
        private DispatcherTimer _timer;
        private FooterMessage _currentMessage;
        private int _index;

        public ObservableCollection<FooterMessage> Messages { get; } = new ObservableCollection<FooterMessage>();

        public FooterMessage CurrentMessage
        {
            get => _currentMessage;
            private set => Set(nameof(CurrentMessage), ref _currentMessage, value);
        }

        public void AddMessage(FooterMessage message)
        {
            Messages.Add(message);
            if (CurrentMessage == null)
            {
                _index = Messages.Count - 1;
                CurrentMessage = message;
            }
        }

        public void Initiate()
        {
            if (_timer == null)
            {
                _timer = new DispatcherTimer { Interval = MessageInterval };
                _timer.Tick += (s, e) => ShowNext();
            }
            _timer.Start();
        }

        public void Terminate()
        {
            _timer?.Stop();
            Messages.Clear();
            CurrentMessage = null;
            _index = 0;
        }

        /// <summary>Moves to the next message, back to the first after the last.</summary>
        public void ShowNext()
        {
            if (Messages.Count == 0)
            {
                CurrentMessage = null;
                return;
            }
            _index = (_index + 1) % Messages.Count;
            CurrentMessage = Messages[_index];
        }
    }
}
