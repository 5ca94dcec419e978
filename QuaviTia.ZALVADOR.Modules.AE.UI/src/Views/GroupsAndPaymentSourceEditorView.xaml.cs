/*
 * Code-behind for the groups and payment source editor; its checkbox handler refreshes the enabled
 * state of both delete commands.
 */
using AE.UI.ViewModels;
using GalaSoft.MvvmLight.Command;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
	[ExcludeFromCodeCoverage]
	public partial class GroupsAndPaymentSourceEditorView : BaseView
	{
		public GroupsAndPaymentSourceEditorView()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// Does nothing unless DataContext is that view model; otherwise both commands re-query
        /// CanExecute so any bound buttons update.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            var viewmodel = DataContext as GroupsAndPaymentSourceEditorViewModel;
            if (viewmodel != null)
            {
                ((RelayCommand)viewmodel.DeleteGroupsCommand).RaiseCanExecuteChanged();
                ((RelayCommand)viewmodel.DeletePaymentSourcesCommand).RaiseCanExecuteChanged();
            }
        }
    }
}
