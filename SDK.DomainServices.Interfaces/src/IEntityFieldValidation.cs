/*
 * One field's validation outcome: the field name, a description and the result type.
 */
namespace SDK.DomainServices.Interfaces
{
    public interface IEntityFieldValidation
    {
        string FieldName { get; }
        string Description { get; }
        ValidationResultType Result { get; }
    }
}
