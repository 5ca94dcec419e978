namespace SDK.DomainServices
{
    /// <summary>
    /// Empty buddy class named by the MetadataType attribute on EmployeeEntity; it adds no
    /// validation attributes.
    /// </summary>
    public class EmployeeEntityMetadata
    {
    }
}
