namespace SDK.CrossCutting
{
    /// <summary>
    /// The identifier of a record that is the parent of others (an employee for its pay history,
    /// a company for its schemes); it is handed to children as their Parent key.
    /// </summary>
    public interface IParentIdentifier : IIdentifier
    {
    }
}
