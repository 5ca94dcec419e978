/*
 * Wraps a phased pension scheme DTO so its employer and employee contribution rates can be edited
 * and checked against the legislation minimums. Each rate setter caps the value at 100 and rounds
 * it to two decimals. It then raises notices for the rate, the derived total and IsValid. IsValid
 * and IsPropertyValid both compare the rates and their sum with the Legislation minimums, and both
 * skip the check when no Legislation is set; IsValid also skips it for fixed schemes. CopyValues
 * writes the wrapper's values into a DTO through the base Save.
 */
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using System;

namespace AE.UI.Wrappers
{
	public class PhasedPensionSchemeWrapper : SelectableWrapperBase<PhasedPensionSchemeDTO>
	{
		private double _employerContribution;
		private double _employeeContribution;

		public PhasedPensionSchemeWrapper(PhasedPensionSchemeDTO dto)
			: base(dto)
		{

		}

		public LegislationDTO Legislation { get; set; }
		public int Reference { get; set; }
		public string SchemeDescription { get; set; }
		public int EmployeeCount { get; set; }

		[MethodValidationAttribute]
		public double EmployerContribution
		{
			get
			{
				return _employerContribution;
			}

			set
			{
				value = ApplyAdjustmentRules(value);
				Set(() => EmployerContribution, ref _employerContribution, value);

				// TotalContribution and IsValid are derived from both rates, so they must be
				// re-announced whenever either rate changes.
				RaisePropertyChanged("EmployerContribution");
				RaisePropertyChanged("TotalContribution");
				RaisePropertyChanged(() => IsValid);
			}
		}

		[MethodValidationAttribute]
		public double EmployeeContribution
		{
			get
			{
				return _employeeContribution;
			}

			set
			{
				value = ApplyAdjustmentRules(value);
				Set(() => EmployeeContribution, ref _employeeContribution, value);

				RaisePropertyChanged("EmployeeContribution");
				RaisePropertyChanged("TotalContribution");
				RaisePropertyChanged(() => IsValid);
			}
		}

		[MethodValidationAttribute]
		public double TotalContribution
		{
			get
			{
				// The total has no field of its own, and its setter ignores assignments, so it is
				// computed afresh from the two rates on every read.
				return EmployerContribution + EmployeeContribution;
			}

			set
			{

			}
		}

		public double OriginalEmployeeContribution { get; set; }
		public double OriginalEmployerContribution { get; set; }
		public double OriginalTotalContribution
		{
			get
			{
				return OriginalEmployeeContribution + OriginalEmployerContribution;
			}
		}

		public bool IsEditable
		{
			get
			{
				return !(IsFixed);
			}
		}
		public bool HasBeenChanged { get; set; }
		public bool IsFixed { get; set; }
		public bool IsSynchronised { get; set; }
		public bool HasEmployeesNeedingUpdate { get; set; }

		public bool IsValidAndUnchanged
		{
			get
			{
				return !HasBeenChanged && !IsFixed;
			}
		}

		public bool IsValidWithNoEmployeeChanges
		{
			get
			{
				return IsValidAndUnchanged && !HasEmployeesNeedingUpdate;
			}
		}

		public bool IsValidWithSomeEmployeeChanges
		{
			get
			{
				return IsValidAndUnchanged && HasEmployeesNeedingUpdate;
			}
		}

		public bool ShowAlert
		{
			get
			{
				return HasBeenChanged || IsFixed || IsValidWithNoEmployeeChanges || IsValidWithSomeEmployeeChanges;
			}
		}

		public override bool IsValid
		{
			get
			{
				// Fixed schemes and schemes without Legislation count as valid. Example: minimums
				// of employee 5, employer 3 and total 8 with rates of 4 and 4 give false, because
				// 5 is greater than 4.
				if (Legislation != null && IsEditable)
				{
					if (Legislation.AeMinimumEeContribution > EmployeeContribution
						|| Legislation.AeMinimumErContribution > EmployerContribution
						|| Legislation.AeMinimumTotalContribution > TotalContribution)
					{
						return false;
					}
				}

				return true;
			}

			set
			{
				base.IsValid = value;
			}
		}

		public override string IsPropertyValid(string propertyName)
		{
			// The message shows the minimum followed by a percent sign. Property names not matched
			// here fall through to the base check.
			if (propertyName == "EmployeeContribution" && Legislation != null && Legislation.AeMinimumEeContribution > EmployeeContribution)
			{
				return string.Format("The minimum employee contribution is {0}%.", Legislation.AeMinimumEeContribution);
			}

			if (propertyName == "EmployerContribution" && Legislation != null && Legislation.AeMinimumErContribution > EmployerContribution)
			{
				return string.Format("The minimum employer contribution is {0}%.", Legislation.AeMinimumErContribution);
			}

			if (propertyName == "TotalContribution" && Legislation != null && Legislation.AeMinimumTotalContribution > TotalContribution)
			{
				return string.Format("The minimum total contribution is {0}%.", Legislation.AeMinimumTotalContribution);
			}

			return base.IsPropertyValid(propertyName);
		}

		#region Helpers

		/// <summary>
		/// Example: 123.456 becomes 100 and 4.567 becomes 4.57, so values under 100 are only
		/// rounded.
		/// </summary>
		private double ApplyAdjustmentRules(double value)
		{
			// Round to 2dp
			return Math.Round(Math.Min(value, 100), 2);
		}

		#endregion

		public override void Initialise(IView view)
		{
			base.Initialise(view);
			EnableValidation(true);
		}
	
		/// <summary>Writes this scheme's values into another DTO.</summary>
		public void CopyValues(PhasedPensionSchemeDTO dto)
		{
			Save(dto);
		}
	}
}
