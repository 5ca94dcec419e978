/*
 * Response model with a single token string; it does not implement IModel.
 */
namespace Sage.AuthService.Client.Library.Common.Models
{
    public class TokenServiceResponse
    {
        public string token { get; set; }
    }
}
