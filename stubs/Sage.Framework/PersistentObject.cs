// Stand-in for the service framework's persistent resource base (package not served here): the
// identity and version fields every service resource carries.
using System;

namespace Sage.Framework
{
    /// <summary>
    /// A resource the service stores: its UUID, the ETag of its stored version and when it was
    /// first published and last updated. On the wire these travel as the SData "$uuid", "$etag",
    /// "$published" and "$updated" fields.
    /// </summary>
    public abstract class PersistentObject
    {
        public Guid UUID { get; set; }

        public string ETag { get; set; }

        public DateTime Updated { get; set; }

        public DateTime Published { get; set; }
    }
}
