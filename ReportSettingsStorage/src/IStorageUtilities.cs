/*
 * Declares helpers that derive a report path from attributes and convert short path names to long
 * ones.
 */
using Sage.Query.Engine.Model;

namespace ReportSettingsStorage
{
    public interface IStorageUtilities
    {
        string GetPathToReport(IAttributes reportAttributes);
        string ConvertToLongPathName(string shortPathName);
    }
}
