namespace SDK.Persistence
{
    /// <summary>
    /// The enum-to-column mapping that BusinessMapping holds; EnumMapping declares each pair.
    /// </summary>
    public interface IEnumMapping
    {
    }
}
