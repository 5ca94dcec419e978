/*
 * Wraps an employee DTO for an export screen, adding bindable selections and readable labels on
 * top of the shared employee wrapper. Choosing a group or payment source copies the chosen item's
 * Value into a plain string property. The label properties turn the DTO's enum fields into their
 * Description attribute text. An Error string drives the derived HasError flag, and Initialise
 * switches validation on before the base setup runs.
 */
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.View;
using SDK.API.Interfaces.Enumerations;
using System;
using System.ComponentModel;

namespace AE.UI.Wrappers
{
	public class ExportEmployeeWrapper : EmployeeWrapper
	{
		private string _error = string.Empty;

		public ExportEmployeeWrapper(EmployeeDTO employeeDTO)
			: base(employeeDTO)
		{
		}

		public ExportEmployeeWrapper(EmployeeDTO employeeDTO, IAppServiceAE aeService)
			: base(employeeDTO, aeService)
		{
		}

		public override void Initialise(IView view)
		{
			EnableValidation(true);
			base.Initialise(view);
		}

		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Please choose a Group")]
		public SelectableObject<string> SelectedGroup
		{
			get
			{
				return _selectedGroup;
			}
			set
			{
				// GroupName is refreshed only when Set reports a change, and a null selection
				// gives an empty string rather than null.
				if (this.Set(() => SelectedGroup, ref _selectedGroup, value))
				{
					GroupName = value == null ? "" : value.Value;
				}
			}
		}

		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Please choose a Payment Source")]
		public SelectableObject<string> SelectedPaymentSource
		{
			get
			{
				return _selectedPaymentSource;
			}
			set
			{
				// Same pattern as SelectedGroup: PaymentSource mirrors the chosen Value, or
				// becomes an empty string on null.
				if (this.Set(() => SelectedPaymentSource, ref _selectedPaymentSource, value))
				{
					PaymentSource = value == null ? "" : value.Value;
				}
			}
		}

		public string GroupName { get; set; }

		public string PaymentSource { get; set; }

		public string ExportActionName
		{
			get
			{
				return EnumHelper.GetAttribute<DescriptionAttribute, ExportType>(DTO.ExportAction).Description;
			}
		}

		public string FrequencyName
		{
			get
			{
				return EnumHelper.GetAttribute<DescriptionAttribute, EmployeePaymentPeriod>(DTO.PaymentPeriod).Description;
			}
		}

		public string AEStatusText
		{
			get
			{
				var status = DTO.AEStatus;
				// A status of NB is shown with the DWOPOSTPONE description instead of its own,
				// while every other status uses its own Description text.
				if (DTO.AEStatus == AutoEnrolmentStatus.NB)
				{
					status = AutoEnrolmentStatus.DWOPOSTPONE;
				}

				return EnumHelper.GetAttribute<DescriptionAttribute, AutoEnrolmentStatus>(status).Description;
			}
		}

		public string AETypeText
		{
			get
			{
				return EnumHelper.GetAttribute<DescriptionAttribute, JobHolderStatus>(DTO.AEType).Description;
			}
		}

		private DateTime _periodStartDate;
		public DateTime PeriodStartDate
		{
			get
			{
				return _periodStartDate;
			}

			set
			{
				this.Set(() => PeriodStartDate, ref _periodStartDate, value);
			}
		}

		public override double? PensionTotal
		{
			get
			{
				// A missing base total reads as 0 here, while the setter still passes null through
				// unchanged.
				if (base.PensionTotal == null)
				{
					return 0;
				}

				return base.PensionTotal;
			}

			set
			{
				base.PensionTotal = value;
			}
		}

		public override string IsPropertyValid(string propertyName)
		{
			// Returns an empty string for every property name, so this override supplies no
			// per-property message.
			return string.Empty;
		}

		public string Error
		{
			get
			{
				return _error;
			}
			set
			{
				if (this.Set(() => Error, ref _error, value))
				{
					// HasError is computed from Error, so its change notice must be raised here or
					// bound views would keep showing the old flag.
					RaisePropertyChanged(() => HasError);
				}
			}
		}

		public bool HasError
		{
			get
			{
				return Error.Length > 0;
			}
		}

		private bool _mapPayFreqencyToTaxPeriod;
		public bool MapPayFrequencyToTaxPeriod
		{
			get
			{
				return _mapPayFreqencyToTaxPeriod;
			}
			set
			{
				this.Set(() => MapPayFrequencyToTaxPeriod, ref _mapPayFreqencyToTaxPeriod, value);
			}
		}

		public SDK.DataProvision.Interfaces.Frequency ExportFrequency { get; set; }

		/// <summary>
		/// Backing fields for SelectedGroup and SelectedPaymentSource, passed by ref to Set.
		/// </summary>
		private SelectableObject<string> _selectedGroup;
		private SelectableObject<string> _selectedPaymentSource;
	}
}
