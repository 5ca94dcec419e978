/*
 * IProduct holder; the constructor sets both values, which stay settable afterwards.
 */
namespace QuaviTiaI.Licensing
{
    public class Product : IProduct
    {
        public Product(string identifier, string version)
        {
            Identifier = identifier;
            Version = version;
        }
        public string Identifier { get; set; }
        public string Version { get; set; }
    }
}
