/*
 * Holds one employee's phased pension contributions for a selectable list, comparing the current
 * employer and employee figures with their originals to decide whether an alert shows. These are
 * plain auto-properties, so the derived flags are recomputed on each read.
 */
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.View;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;




namespace AE.UI.Wrappers
{
	public class PhasedEmployeeWrapper : SelectableWrapperBase<PhasedEmployeeDTO>
	{
		public PhasedEmployeeWrapper(PhasedEmployeeDTO dto)
			:base(dto)
		{

		}
		public int Reference { get; set; }
		public string SchemeDescription { get; set; }

		public double EmployerContribution { get; set; }
		public double EmployeeContribution { get; set; }
		public double TotalContribution { get; set; }

		public double OriginalEmployerContribution { get; set; }
		public double OriginalEmployeeContribution { get; set; }
		public double OriginalTotalContribution { get; set; }

		public bool OverridesDefaults { get; set; }
		public bool UnableToUpdate { get; set; }
		public bool NoChanges
		{
			get
			{
				return !UnableToUpdate && !ContributionsChanged;
			}
		}

		public bool ContributionsChanged
		{
			get
			{
				// Totals are not compared. For example, employer 3 against an original of 3 and
				// employee 5 against an original of 4 gives true, so NoChanges is false and
				// ShowAlert is true.
				return (EmployerContribution != OriginalEmployerContribution) || (EmployeeContribution != OriginalEmployeeContribution);
			}
		}

		public bool ShowAlert
		{
			get
			{
				return ContributionsChanged || UnableToUpdate;
			}
		}
		public string Name { get; set; }

		public override void Initialise(IView view)
		{
			base.Initialise(view);
			EnableValidation(true);
		}
	}
}
