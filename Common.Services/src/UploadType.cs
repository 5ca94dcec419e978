namespace Common.Services
{
    /// <summary>
    /// What an upload to the drive sends: a file from disk, a stream or a string.
    /// </summary>
    public enum UploadType
    {
        String,
        File,
        Stream
    }
}
