/*
 * A named handler that reports a value and handles a string value, returning an untyped result.
 */
namespace lanbeLix.Interfaces
{
    public interface IClientHandler
    {
        string GetName();

        string GetValue();

        object Handle(string value);
    }
}
