/*
 * Base class for attachment validation: Validate runs the AdditionalValidation hook with no gate,
 * then ValidatePriority only when the context selects the Priority member.
 */
namespace SDK.DomainServices
{
	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public abstract class EmployeeAttachmentValidatorInternal
    {
		public abstract IEnumerable<ValidationResult> ValidatePriority(EmployeeAttachmentEntity entity);
		
        public virtual IEnumerable<ValidationResult> AdditionalValidation(EmployeeAttachmentEntity entity, IEntityValidationContext validationContext)
        {
            yield break;
        }

		/// <summary>
		/// Copying into a List runs each lazy iterator fully here, giving the caller a finished
		/// collection in hook-then-Priority order.
		/// </summary>
		public IEnumerable<ValidationResult> Validate(EmployeeAttachmentEntity entity, IEntityValidationContext validationContext)
		{
			var results = new List<ValidationResult>();
			
			results.AddRange(AdditionalValidation(entity, validationContext));
			if (validationContext.ShouldValidate("Priority"))
				results.AddRange(ValidatePriority(entity));
			return results;
		}
    }
}
