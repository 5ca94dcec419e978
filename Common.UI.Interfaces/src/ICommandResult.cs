/*
 * Command outcome: a success flag, plus typed data in the generic form.
 */
namespace Common.UI.Interfaces
{
    public interface ICommandResult
    {
        bool Succeeded { get; set; }
    }

    public interface ICommandResult<T> : ICommandResult
    {
        T Data { get; set; }
    }
}
