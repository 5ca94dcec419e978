/*
 * Reads back and commits a single WizardState value.
 */
namespace Common.UI.Workflow.Persistence
{
    public interface IPersistentStateService
    {
        WizardState Read();

        void Commit(WizardState data);
    }
}
