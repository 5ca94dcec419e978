namespace SDK.DomainServices
{
    /// <summary>
    /// Metadata for the EmployeeCarMileageEntity class.
    /// </summary>
    public class EmployeeCarMileageEntityMetadata
    {
    }
}
