namespace Sage.AuthService.Client.Library.Common.Models
{
    /// <summary>
    /// A resource of the authentication service, as its replies carry it.
    /// </summary>
    public interface IModel
    {
    }
}
