/*
 * Model holding a single redirect string.
 */
namespace Sage.AuthService.Client.Library.Common.Models
{
    public class RefreshKeyResponse : IModel
    {
        public string redirect { get; set; }
    }
}
