/*
 * Settable identifier made of plain auto-properties; the design-time data here fills only Value,
 * with a reference number as text.
 */
using SDK.API.Interfaces;

namespace AECommon.DesignTime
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
