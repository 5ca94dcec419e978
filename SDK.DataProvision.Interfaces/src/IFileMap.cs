namespace SDK.DataProvision.Interfaces
{
    /// <summary>
    /// Any file layout map; a provider hands out a new instance of its registered map type, and
    /// the import or export casts it to the map class of its file format.
    /// </summary>
    public interface IFileMap
    {
    }

    /// <summary>
    /// A file layout map for file data with these header/footer and row types.
    /// </summary>
    public interface IFileMap<THeaderFooter, TRecordData> : IFileMap where THeaderFooter : new()
    {
    }
}
