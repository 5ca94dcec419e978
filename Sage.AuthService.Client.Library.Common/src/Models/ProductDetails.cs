/*
 * Holds two string dictionaries, client data and licence data, as public fields.
 */
using System.Collections.Generic;

namespace Sage.AuthService.Client.Library.Common.Models
{
    public class ProductDetails
    {
        public Dictionary<string, string> clientData;
        public Dictionary<string, string> licenceData;
    }
}
