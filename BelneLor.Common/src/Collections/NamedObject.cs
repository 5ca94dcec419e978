/*
 * Implements INamedObject with a name that is never null, raising the veto event before a change
 * and the notification event after it.
 */
using System.Xml.Serialization;

namespace BelneLor.Common.Collections {
    public class NamedObject : INamedObject {
        public const string DEFAULT_NAME = "";

        private string _strName;

        public NamedObject() {
            _strName = DEFAULT_NAME;
        }
        public NamedObject(string name) {
            if ((name == null)) {
                _strName = DEFAULT_NAME;
                return;
            }
            
            _strName = name;
        }

        [XmlAttribute()]
        public virtual string Name {
            get { return _strName; }
            // A null value is stored as DEFAULT_NAME. Setting the current name does nothing. If a
            // BeforeNameChange handler sets Cancel, the setter throws and the name stays
            // unchanged; otherwise the new name is stored before AfterNameChanged fires with the
            // original.
            set {
                if (_strName != value) {
                    if (value == null) {
                        value = DEFAULT_NAME;
                    }

                    if (OnBeforeNameChange(value)) {
                        Exceptions.ExceptionManager.ThrowInvalidArgumentException(Resources.GetString("ErrChangeName"));
                    }

                    string orig = _strName;
                    _strName = value;

                    OnAfterNameChanged(orig, value);
                }
            }
        }

        public event NameCancelEventHandler BeforeNameChange;
        public event NameChangedEventHandler AfterNameChanged;

        /// <summary>
        /// Maps null to DEFAULT_NAME and returns any other name unchanged.
        /// </summary>
        public static string ValidateName(string name) {
            if ((name == null)) {
                return DEFAULT_NAME;
            }
            else {
                return name;
            }
        }

        protected virtual bool OnBeforeNameChange(string name) {
            return NameCancelEventArgs.Invoke(this.BeforeNameChange, this, name);
        }
        protected virtual void OnAfterNameChanged(string originalName, string name) {
            NameChangedEventArgs.Invoke(this.AfterNameChanged, this, originalName, name);
        }
    }
}
