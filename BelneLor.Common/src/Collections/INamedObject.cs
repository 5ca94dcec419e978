/*
 * Declares a renamable Name, with an event that can veto a rename and an event raised after it.
 */
namespace BelneLor.Common.Collections {
    public interface INamedObject {
        string Name {
            get;
            set;
        }

        event NameCancelEventHandler BeforeNameChange;
        event NameChangedEventHandler AfterNameChanged;
    }
}
