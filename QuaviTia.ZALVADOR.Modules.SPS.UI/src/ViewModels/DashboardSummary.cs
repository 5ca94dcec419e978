using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight;
using ViewModelBase = Druid.MVVM.WPF.ViewModel.ViewModelBase;

namespace SPS.UI.ViewModels
{
	#region DashboardItem
	public class DashboardItem : ObservableObject
	{
		private string _message;
		private DashboardItemStatus _status;

		public string Message
		{
			get { return _message; }
			set { Set(() => Message, ref _message, value); }
		}
		public DashboardItemStatus Status
		{
			get { return _status; }
			set { Set(() => Status, ref _status, value); }
		}
		public DashboardItemType Type { get; private set; }
		public ViewModelBase ViewModel { get; private set; }
		public System.Action NavigatedTo { get; set; }

		public DashboardItem(ViewModelBase vmb, string message, DashboardItemType type = DashboardItemType.ToDo, DashboardItemStatus status = DashboardItemStatus.Active)
		{
			ViewModel = vmb;
			Type = type;
			Status = status;
			Message = message;
		}

	}
	#endregion DashboardItem

	public abstract class DashboardSummary : ObservableObject
	{
		/// <summary>
		/// Static, so every DashboardSummary instance shares this one lock around reading
		/// _dashboardItems.
		/// </summary>
		private static readonly object padlock = new object();

		/// <summary>
		/// Shared collection
		/// </summary>
		protected ObservableCollection<DashboardItem> _dashboardItems;

		public ObservableCollection<DashboardItem> DashboardItems
		{
			get
			{
				lock (padlock)
				{
					// Builds a new collection on every read; adding to or removing from the
					// returned collection leaves _dashboardItems unchanged.
					var returnCollection = new ObservableCollection<DashboardItem>(_dashboardItems.Where((item) => { return item.Type == DashboardItemType.ToDo; }));
					return returnCollection;
				}
			}
		}
		public ObservableCollection<DashboardItem> DashboardInformationItems
		{
			get
			{
				lock (padlock)
				{
					var returnCollection = new ObservableCollection<DashboardItem>(_dashboardItems.Where((item) => { return item.Type == DashboardItemType.Info; }));
					return returnCollection;
				}
			}
		}

		/// <summary>
		/// Abstract member
		/// </summary>
		public abstract string Header { get; set; }

		public DashboardSummary()
		{
			_dashboardItems = new ObservableCollection<DashboardItem>();

			_dashboardItems.CollectionChanged += (b, c) =>
			{
				RaisePropertyChanged(() => DashboardItems);
				RaisePropertyChanged(() => DashboardInformationItems);
			};
		}

		public abstract void GenerateItems();

		/// <summary>
		/// Zero maps to Resolved and any other count, including negatives, to Active; for example 3
		/// gives Active.
		/// </summary>
		public DashboardItemStatus GetStatus(int count)
		{
			return count == 0 ?
				DashboardItemStatus.Resolved :
				DashboardItemStatus.Active;
		}
		
	}

}
