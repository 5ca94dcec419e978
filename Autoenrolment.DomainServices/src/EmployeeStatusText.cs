/*
 * Holds three display strings for jobholder status, auto-enrolment status and next steps, shaped
 * as a domain entity with no identity of its own. It has no parent, reports no validation results
 * and no validation data, and Clone copies only the three strings, not Navigation or Profiler.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autoenrolment.DomainServices
{
	public class EmployeeStatusText : IProjectedDomainEntity
	{
		public string JobholderStatusText { get; set; }
		public string AutoEnrolmentStatusText { get; set; }
		public string NextStepsText { get; set; }

		public Type EntityType
			=> null;

		public virtual object Clone()
			=> new EmployeeStatusText()
			{
				JobholderStatusText = JobholderStatusText,
				AutoEnrolmentStatusText = AutoEnrolmentStatusText,
				NextStepsText = NextStepsText
			};

		/// <summary>
		/// Both setters discard their value, so UID and Parent always read back null.
		/// </summary>
		public IIdentifier UID { get => null; set => _ = value; }
		public IParentIdentifier Parent { get => null; set => _ = value; }
		public Type IdentityType => typeof(EmployeeStatusText);
		public Type ParentIdentityType => null;
		public bool HasParent => false;

		public IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
			=> Enumerable.Empty<IValidationResult>();

		public IValidationData GetValidationData() => null;

		public INavigation Navigation { get; set; }
		public IProfiler Profiler { get; set; }
	}
}
