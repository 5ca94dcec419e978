using Common.UI.Services;

namespace AECommon.Commands
{
    /// <summary>
    /// The result of a ModuleLicenseCommand being executed
    /// </summary>
    public class ModuleLicenseCommandResult : CommandResult
    {
    }
}
