using System;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    /// <summary>
    /// The json tendency to place everything in containers, and then have to keep 
    /// containers within containers has not really worked out.   Much better to map Moqs
    /// to methods with a few obvious arguments, rather than just a parameters that is a list of
    /// meaningless dynamics.
    /// </summary>
    public class ImportMethodDictionary : DoubleKeyedDictionary<ImportType, FileType, Func<ImportType, IProvider, FileType, string, IImportResult>>
    {
    }
}
