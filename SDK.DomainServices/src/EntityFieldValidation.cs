/*
 * Holds one validation message for a named field. The two-argument constructor marks it as
 * Information; the parameterless one leaves Result at its default.
 */
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	public class EntityFieldValidation : IEntityFieldValidation
	{

		public EntityFieldValidation()
		{
		}

		public EntityFieldValidation(string description, string fieldName)
		{
			Description = description;
			FieldName = fieldName;
			Result = ValidationResultType.Information;
		}

		public string Description { get; set; }

		public string FieldName { get; set; }

		public ValidationResultType Result { get; set; }
	}
}
