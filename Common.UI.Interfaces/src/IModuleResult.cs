/*
 * Holds a module's result as an untyped object value.
 */
namespace Common.UI.Interfaces
{
    public interface IModuleResult
    {
        object Result { get; set; }
    }
}
