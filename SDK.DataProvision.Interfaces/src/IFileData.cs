namespace SDK.DataProvision.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Any file content, whatever its header and row types; builders, validators and results hold
    /// file data through this.
    /// </summary>
    public interface IFileData
    {
    }

    /// <summary>
    /// Typed file content: one header/footer object plus its rows; THeaderFooter needs a
    /// parameterless constructor so it can be created empty.
    /// </summary>
    public interface IFileData<THeaderFooter, TRecordData> : IFileData where THeaderFooter : new()
    {
        THeaderFooter AdditionalData { get; set; }
        List<TRecordData> Rows { get; set; }
    }
}
