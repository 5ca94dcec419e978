/*
 * Represents a titled, captioned group of employee wrappers. It has a selection flag that raises
 * change notification, and a count taken from the current employee sequence.
 */
namespace AE.HillValley.ViewModels.OrganiseData
{
	using System.Collections.Generic;
	using System.Linq;
	using AE.HillValley.Wrappers;
	using GalaSoft.MvvmLight;

	public class SummarySection : ObservableObject
	{
		private bool _isSelected;

		public bool IsSelected
		{
			get
			{
				return _isSelected;
			}
			set
			{
				Set(() => IsSelected, ref _isSelected, value);
			}
		}
		public string Title { get; set; }

		public string Caption { get; set; }

		public IEnumerable<HillValleyEmployeeWrapper> Employees { get; set; }

		public int Count
		{
			get
			{
				// Count enumerates Employees again on each read. A null sequence counts as 0,
				// which makes HasCount false.
				if (Employees != null)
				{
					return Employees.Count();
				}
				return 0;
			}
		}

		public bool HasCount
		{
			get
			{
				return Count > 0;
			}
		}
	}
}
