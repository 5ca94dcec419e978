/*
 * Builds a file name from arbitrary data and a creation time, and exposes a set of invalid
 * characters.
 */
using System;

namespace SDK.DataProvision.Interfaces
{
    public interface IFilenameGenerator
    {
        string Description { get; }
        FileType FileType { get; }
        string Generate(Object data, DateTime createDate);
        char[] InvalidChars { get; }
    }
}
