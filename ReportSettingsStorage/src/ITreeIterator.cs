/*
 * Declares a walk of a tree from a root path, with results read through the FileList string list.
 */
using System.Collections.Generic;

namespace ReportSettingsStorage
{
    public interface ITreeIterator
    {
        List<string> FileList { get; }
        void IterateTree(string rootPath);
    }
}
