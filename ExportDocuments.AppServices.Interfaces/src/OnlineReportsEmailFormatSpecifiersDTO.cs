/*
 * Describes one format specifier for online report emails: its description, its category and the
 * specifier text; all three default to null.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
    public class OnlineReportsEmailFormatSpecifiersDTO : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }

        public string Description { get; set; } = default(string);
        public string Category { get; set; } = default(string);
        public string FormatSpecifier { get; set; } = default(string);
        #endregion
    }
}
