/*
 * Settable client, scope and audience values, three of the fields a cloud ID context carries.
 */
namespace Common.Services.Interfaces
{
    public interface IServiceAgentConfig
    {
        string ClientId { get; set; }
        string Scope { get; set; }
        string Audience { get; set; }
    }
}
