/*
 * Exposes tabular data as header names plus rows of string values.
 */
using System.Collections.Generic;

namespace FPSViewer
{
    public interface IExportable
    {
        IEnumerable<string> Headers { get; }
        IEnumerable<string[]> ValueRows { get; }

    }
}
