using SDK.API.Interfaces;

namespace SDK.AppServices
{
    /// <summary>
    /// The client form of an entity identifier: Value is the encoded identifier, State its
    /// concurrency token and Type its full type name, as IdentificationMapper writes and reads them.
    /// </summary>
    public class ClientIdentifier : IClientIdentifier
    {
        public string Value { get; set; }

        public int State { get; set; }

        public string Type { get; set; }

        public string ParentType { get; set; }

        public string ProjectionType { get; set; }
    }
}
