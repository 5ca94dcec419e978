/*
 * Carries a proposed new name and a Cancel flag, so handlers can veto a rename.
 */
using System.ComponentModel;

namespace BelneLor.Common.Collections {
    public class NameCancelEventArgs : CancelEventArgs {
        private string _strName;

        public NameCancelEventArgs() : this(null) {
        }
        public NameCancelEventArgs(string name) : base(false) {
            _strName = name;
        }

        public string Name {
            get { return _strName; }
            set { _strName = value; }
        }

        /// <summary>
        /// Reuses a shared args instance from a SingleValueStack under a lock. A nested raise on
        /// the same thread gets a fresh instance, and the outer one is restored afterwards.
        /// Handlers must not keep the args after returning. With no handler the result is false;
        /// otherwise it is the Cancel value the handlers leave.
        /// </summary>
        public static bool Invoke(NameCancelEventHandler nameCancel, object sender, string name) {
            if (nameCancel != null) {
                lock (_oGlobal) {
                    (_oGlobal)++;
                    NameCancelEventArgs args = ((NameCancelEventArgs)_oGlobal.Value);
                    args.Name = name;
                    args.Cancel = false;

                    nameCancel(sender, args);

                    bool ret = args.Cancel;
                    (_oGlobal)--;
                    return ret;
                }
            }

            return false;
        }

        private static SingleValueStack _oGlobal = new SingleValueStack(typeof(NameCancelEventArgs));
    }
}
