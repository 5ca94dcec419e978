namespace Common.Workflow.Persistence
{
    /// <summary>
    /// Holds the wizard's state for the session: read once through the state service that a
    /// module may set, written back through it on save. Without a service, or when it has
    /// nothing stored, a new state starts.
    /// </summary>
    public class WizardStateManager
    {
        private static WizardStateManager _instance;
        private WizardState _state;

        public static IPersistentStateService StateService { get; set; }

        public static WizardStateManager Instance => _instance ?? (_instance = new WizardStateManager());

        public WizardState State => _state ?? (_state = StateService?.Read() ?? new WizardState());

        public void SaveWizardState()
        {
            StateService?.Commit(State);
        }
    }
}
