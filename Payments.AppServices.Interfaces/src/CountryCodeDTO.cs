#region

using System.Collections.Generic;
using SDK.API.Interfaces;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    ///     A country code is comprised of a Code and its Description
    /// </summary>
    public class CountryCodeDTO : IDTO
    {
        /// <summary>
        /// IDTO members; Code and Description carry the country data.
        /// </summary>
        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        public IClientIdentifier UID { get; set; }

        /// <summary>
        ///     The Country Code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        ///     The description of the Country Code
        /// </summary>
        public string Description { get; set; }
    }
}
