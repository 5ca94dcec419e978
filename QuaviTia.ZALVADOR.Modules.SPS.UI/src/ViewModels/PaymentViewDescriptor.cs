/*
 * Describes one selectable payment view for binding: the view id and view-model type are fixed at
 * construction, while title, info text, enabled and selected state, and an asynchronously loaded
 * count can change and raise property notifications.
 */
using System;
using Common.UI.Helpers;
using GalaSoft.MvvmLight;

namespace SPS.UI.ViewModels
{
	public class PaymentViewDescriptor : ObservableObject
	{
		private readonly PaymentViewEnum _viewId;
		private readonly Type _viewModelType;
		private string _title = string.Empty;		
		private IAsyncProperty<string> _infoAsync;
		private bool _isEnabled = true;
		private IAsyncProperty<int> _count;
		private bool _isSelected;
		
		public PaymentViewDescriptor(PaymentViewEnum viewId, Type viewModelType)
		{
			_viewId = viewId;
			_viewModelType = viewModelType;
		}

		public PaymentViewEnum ViewId
		{
			get { return _viewId; }
		}
		public Type ViewModelType
		{
			get { return _viewModelType; }
		}
		public string Title
		{
			get { return _title; }
			set { Set(() => Title, ref _title, value); }
		}
		public IAsyncProperty<string> Info
		{
			get { return _infoAsync; }
			set { Set(() => Info, ref _infoAsync, value); }
		}
		public bool IsEnabled
		{
			get { return _isEnabled; }
			set { Set(() => IsEnabled, ref _isEnabled, value); }
		}

		public bool HasCount
		{
			get { return Count.Value > 0; }
		}

		public IAsyncProperty<int> Count
		{
			// When no count has been assigned, the shared AsyncProperty<int>.Default is returned
			// instead, so HasCount can read Value without a null check.
			get { return _count ?? AsyncProperty<int>.Default; }
			set
			{
				// HasCount is re-announced only when Set reports that a different Count object was
				// assigned.
				if(Set(() => Count, ref _count, value))
					RaisePropertyChanged(()=>HasCount);
			}
		}

		public bool IsSelected
		{
			get { return _isSelected; }
			set { Set(() => IsSelected, ref _isSelected, value); }
		}
	}
}
