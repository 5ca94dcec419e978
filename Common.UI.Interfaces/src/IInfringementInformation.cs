/*
 * One licence infringement: its code, its message and a shutdown flag.
 */
namespace Common.UI.Interfaces
{
    public interface IInfringementInformation
    {
        string Code { get; set; }
        string Message { get; set; }
        bool Shutdown {  get; set; }
    }
}
