/*
 * Holds the string names of the main and command UI regions.
 */
namespace Common.UI
{
    public class RegionIdentifiers
    {
        public static string MainRegion = "MainRegion";
        public static string CommandRegion = "CommandRegion";
    }
}
