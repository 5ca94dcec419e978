using System.Windows;

namespace Common.UI.Services.Views
{
    /// <summary>
    /// Interaction logic for MessageView.xaml
    /// </summary>
    public partial class MessageView : Druid.MVVM.WPF.View.BaseUserControl
    {
        public MessageView()
        {
            InitializeComponent();
            // Focus is set on Loaded because the button cannot take focus until it is part of the
            // displayed visual tree.
            this.Loaded += OnLoaded;
        }

        /// <summary>
        /// Sets the focus to the Ok button so the user can use enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            PrimaryButton.Focus();
        }
    }
}
