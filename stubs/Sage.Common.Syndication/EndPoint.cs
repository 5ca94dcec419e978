// Stand-in for the SData 2.0 syndication library (Sage.Common.Syndication, installed with the
// SData service, not served by any registry here): the entries of the service's endpoint registry
// ($system/registry/endpoints), as its feed gives them.
using System.Xml.Linq;

namespace Sage.Common.Syndication
{
    public enum EndPointType
    {
        service,
        application,
        contract,
        dataset
    }

    /// <summary>
    /// One registered endpoint: the payload element "endPoint" of its Atom entry.
    /// </summary>
    public class EndPointEntry : FeedEntry
    {

        public EndPointType EndPointType { get; set; }
        public string ApplicationName { get; set; }
        public string ContractName { get; set; }
        public string Description { get; set; }
        public bool IsBrowsable { get; set; }

        public override void Read(XElement entry)
        {
            base.Read(entry);
            XElement endPoint = null;
            foreach (XElement payload in entry.Descendants())
            {
                if (payload.Name.LocalName == "endPoint")
                {
                    endPoint = payload;
                    break;
                }
            }
            if (endPoint == null)
            {
                return;
            }
            EndPointType type;
            if (System.Enum.TryParse(Value(endPoint, "endPointType"), out type))
            {
                EndPointType = type;
            }
            ApplicationName = Value(endPoint, "applicationName");
            ContractName = Value(endPoint, "contractName");
            Description = Value(endPoint, "description") ?? Title;
            IsBrowsable = string.Equals(Value(endPoint, "isBrowsable"), "true", System.StringComparison.OrdinalIgnoreCase);
        }

        private static string Value(XElement parent, string name)
        {
            foreach (XElement child in parent.Elements())
            {
                if (child.Name.LocalName == name)
                {
                    return child.Value;
                }
            }
            return null;
        }
    }

    public class EndPointFeed : Feed<EndPointEntry>
    {
    }
}
