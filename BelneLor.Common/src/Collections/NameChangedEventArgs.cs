/*
 * Carries the old and new names after a rename has taken effect.
 */
using System;

namespace BelneLor.Common.Collections {
    public class NameChangedEventArgs : EventArgs {
        private string _strOriginalName;
        private string _strName;

        public NameChangedEventArgs() : this(null, null) {
        }
        public NameChangedEventArgs(string originalName, string name) {
            _strOriginalName = originalName;
            _strName = name;
        }

        public string OriginalName {
            get { return _strOriginalName; }
            set { _strOriginalName = value; }
        }
        public string Name {
            get { return _strName; }
            set { _strName = value; }
        }

        /// <summary>
        /// Like NameCancelEventArgs.Invoke, this fills a pooled args instance under a lock.
        /// SingleValueStack gives a nested raise its own instance, so outer handlers see their
        /// values intact once it returns. A null handler does nothing.
        /// </summary>
        public static void Invoke(NameChangedEventHandler nameChanged, object sender, string originalName, string name) {
            if (nameChanged != null) {
                lock (_oGlobal) {
                    (_oGlobal)++;
                    NameChangedEventArgs args = ((NameChangedEventArgs)_oGlobal.Value);
                    args.OriginalName = originalName;
                    args.Name = name;

                    nameChanged(sender, args);

                    (_oGlobal)--;
                }
            }
        }

        private static SingleValueStack _oGlobal = new SingleValueStack(typeof(NameChangedEventArgs));
    }
}
