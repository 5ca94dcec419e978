/*
 * Pairs an employee reference with an email address. The initialisers give 0 and null, the same
 * values the types would have without them.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
    public class EmailEmployeeDTO : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }

        public int Reference { get; set; } = default(int);
        public string EmailAddress { get; set; } = default(string);
        #endregion
    }
}
