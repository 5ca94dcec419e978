/*
 * Metadata model holding transaction type names and a list of countries, each with a name and a
 * code.
 */
namespace Sage.AuthService.Client.Library.Common.Models
{
    public class MetaData : IModel
    {
        public string[] transactionTypes { get; set; }
        public Country[] countries { get; set; }
    }

    public class Country
    {
        public string name { get; set; }
        public string code { get; set; }
    }
}
