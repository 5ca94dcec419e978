using System.ComponentModel;

namespace QuaviTia.Payroll.Domain.Core.Model.Types
{
	/// <summary>
	/// Determines what action is required as a result of changes to Job Holder.
	/// JobHolderStatus
	/// </summary>

	[DefaultValue(JobHolderStatus.NotApplicable)]
	public enum JobHolderStatus
	{
		/// <summary>
		/// Not applicable for the provided pension method.
		/// JobHolderStatus
		/// </summary>
		[Description("Not applicable")]
		NotApplicable = 0,

		/// <summary>
		/// USS scheme member meeting job holder criteria and is already a member.
		/// JobHolderStatus
		/// </summary>
		[Description("Entitled")]
		Entitled = 1,

		/// <summary>
		/// USS scheme member which doesn't meet job holder criteria.
		/// JobHolderStatus
		/// </summary>
		[Description("Non-Eligible")]
		NonEligible = 2,

		/// <summary>
		/// USS scheme member meeting the Job Holder criteria but is currently not
		/// a member.
		/// JobHolderStatus
		/// </summary>
		[Description("Eligible")]
		Eligible = 3
	}
}
