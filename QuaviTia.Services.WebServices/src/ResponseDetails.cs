/*
 * Holds an integer Id together with an EssResultType outcome.
 */
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices
{
    public class ResponseDetails
    {
        public int Id { get; set; }

        public EssResultType Type { get; set; }
    }
}
