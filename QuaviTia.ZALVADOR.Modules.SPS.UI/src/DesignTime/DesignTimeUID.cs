/*
 * A plain property bag for a client identifier; the payment operations set only Value, to a new
 * GUID string.
 */
using SDK.API.Interfaces;

namespace SPS.UI.DesignTime
{
    public class DesignTimeUID : IClientIdentifier
    {
        public string ParentType { get; set; }
        public string ProjectionType { get; set; }
        public int State { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
