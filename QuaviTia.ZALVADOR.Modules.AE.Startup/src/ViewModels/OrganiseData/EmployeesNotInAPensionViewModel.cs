/*
 * Lists active employees who are in no current qualifying pension scheme, so that each can be
 * given a not-enrolled status one at a time or in a batch. Initialise reads the staging date into
 * _stagingDate. The load function and the status filters read that field each time they run, so it
 * must be set before they execute. Loading wraps every employee together with the qualifying
 * schemes. It then attaches the schemes joined on or after the staging date that the employee has
 * not left. Changing an item's status refreshes ConnectedListItems.
 */
using AE.HillValley.UserControls;
using AE.HillValley.Wrappers;
using AECommon.Helpers;
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Helpers;
using Druid.MVVM.WPF;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using UK.Payroll.Common.Theme;
using AE.HillValley.Filters;

namespace AE.HillValley.ViewModels.OrganiseData
{
	public class EmployeesNotInAPensionViewModel : OrganiseDataStepViewModelBase<EmployeesNotInAPensionCollection>
	{
		private readonly IAppServiceAE _aeService;
		private DateTime? _stagingDate;
		private SelectableEnumInfoList<NotEnrolledStatusEnum> _notEnrolledStatusList;

		public EmployeesNotInAPensionViewModel(INavigationService ns, IDialogService ds, IAppServiceAE aeService) : base(ns, ds, false)
		{
			_aeService = aeService;

			// Marking the model as already initialised stops the designer from running service
			// calls.
			if (IsInDesignModeStatic)
			{
				IsInitialised = true; // We don't want to process any dummy data when in design mode
			}
		}

		public override void Initialise(IView view)
		{
			base.Initialise(view);

			#region IO Logic

			NoContentMessage = ResourceHelper.GetString("AllEmployeesInQualifyingScheme");
			// A failed lookup gives DateTime.MinValue, so no scheme end date compares as earlier
			// than it.
			_stagingDate = GetTprStagingDate();

			HelpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.EmployeesNotInAPensionScheme");

			#endregion
		}

		#region List Properties

		protected override string[] GetSearchTerms()
		{
			var enumerable = new[] { GetTypePropertyName((HillValleyEmployeeWrapper x) => x.NotEnrolledStatus), GetTypePropertyName((HillValleyEmployeeWrapper x) => x.SummaryFormerSchemeName) };
			var inherited = base.GetSearchTerms();
			// Union drops any term that the base list already contains.
			return inherited == null ? enumerable.ToArray() : inherited.Union(enumerable).ToArray();
		}

		protected override Func<IEnumerable<HillValleyEmployeeWrapper>, IEnumerable<HillValleyEmployeeWrapper>> Filter(AEStatusFilterEnum filter, object tag = null)
		{
			switch (filter)
			{
				// An employee matches with no schemes, or when every scheme ended before the
				// staging date. A scheme with no LeftScheme never passes, because a lifted
				// comparison with null is false. Example: with staging 1 April, a scheme left on 1
				// March passes, while an open scheme excludes the employee.
				case AEStatusFilterEnum.All:
					return l => l.Where(e => e.EmployeeQualifyingSchemes == null || e.EmployeeQualifyingSchemes.Count == 0 || e.EmployeeQualifyingSchemes.All(eq => eq.LeftScheme < _stagingDate));

				case AEStatusFilterEnum.Incomplete:
					return l => l.Where(e =>
					{
						// A null scheme list counts as incomplete whatever the status. An empty
						// list counts only while the status is still None.
						if (e.EmployeeQualifyingSchemes == null || (e.EmployeeQualifyingSchemes.Count == 0 && e.NotEnrolledStatus == NotEnrolledStatusEnum.None))
						{
							return true;
						}
						return e.EmployeeQualifyingSchemes.Count > 0 && e.EmployeeQualifyingSchemes.All(eq => eq.LeftScheme < _stagingDate);
					});

				case AEStatusFilterEnum.Complete:
					return l => l.Where(e =>
					{
						if (e.EmployeeQualifyingSchemes == null || (e.EmployeeQualifyingSchemes.Count == 0 && e.NotEnrolledStatus != NotEnrolledStatusEnum.None))
						{
							return true;
						}
						return e.EmployeeQualifyingSchemes.All(eq => eq.LeftScheme < _stagingDate);
					});

				default:
					// Unknown filter values leave the list unchanged.
					return l => l;
			}
		}

		protected override Func<DataServiceResult<IEnumerable<HillValleyEmployeeWrapper>>> InitialiseDataLoadFunction()
		{
			return () =>
			{
				var result = _aeService.EmployeeOperations.GetAllActiveHillValleyEmployees();

				var schemesToOptOutOf = _aeService.PensionSchemeOperations.GetQualifyingPensionSchemes().Data;

				var wrappers = WrapperFactory.WrapObjects(result.Data, dto => new HillValleyEmployeeWrapper(dto, schemesToOptOutOf, _aeService));

				ICollection<HillValleyEmployeeWrapper> hillValleyDataWithStatus = new List<HillValleyEmployeeWrapper>();

				foreach (var wrapper in wrappers)
				{
					// Only schemes joined on or after the staging date and still open are wrapped
					// here. If _stagingDate is null, every JoinedScheme comparison is false and
					// the collection is empty.
					wrapper.EmployeeQualifyingSchemeWrappers = new ObjectCollectionMonitor<EmployeePensionWrapper>(WrapperFactory.WrapObjects(wrapper.EmployeeQualifyingSchemes.Where(p => p.JoinedScheme >= _stagingDate && p.LeftScheme == null), dto => new EmployeePensionWrapper(dto)));

					hillValleyDataWithStatus.Add(wrapper);
				}

				// Only the validation from the employee query is passed on.
				return new DataServiceResult<IEnumerable<HillValleyEmployeeWrapper>>(result.Validation, hillValleyDataWithStatus);
			};
		}
		#endregion

		protected override string StringResourceId => OrganiseDataEnum.EmployeesNotInAPension.ToString();

		protected override void ItemPropertyChanged(HillValleyEmployeeWrapper item, string propertyName)
		{
			base.ItemPropertyChanged(item, propertyName);

			// A status change can move an item between the filtered lists, so the bound list is
			// told to re-read.
			if (propertyName == "NotEnrolledStatus")
			{
				RaisePropertyChanged(() => ConnectedListItems);
			}
		}

		#region Selected Item Status

		/// <summary>
		/// Built once on first read, with None passed in the third argument.
		/// </summary>
		public SelectableEnumInfoList<NotEnrolledStatusEnum> BatchNotEnrolledStatusList => _notEnrolledStatusList ?? (_notEnrolledStatusList = new SelectableEnumInfoList<NotEnrolledStatusEnum>(null, null, new[] { NotEnrolledStatusEnum.None }));

		protected override ICommand InitialiseSetBatchStatusCommand()
		{
			return new RelayCommand<EnumInfo<NotEnrolledStatusEnum>>(s =>
			{
				// SelectedItems is copied first so the loop runs over a fixed list while each
				// setter raises changes.
				ProcessWithoutValidation(() => SelectedItems.ToList().ForEach(i => i.NotEnrolledStatus = s.Value));
			});
		}
		#endregion
		#region Logic

		/// <summary>
		/// The staging date is used only when the call succeeded, returned data and holds a date.
		/// </summary>
		private DateTime GetTprStagingDate()
		{
			var result = _aeService.SettingsOperations.GetPostStagingDateDetails();

			if (result.Data != null && result.Validation.Succeeded)
			{
				if (result.Data.TPRStagingDate.HasValue)
				{
					return result.Data.TPRStagingDate.Value;
				}
			}
			return DateTime.MinValue;
		}
		#endregion
	}
}
