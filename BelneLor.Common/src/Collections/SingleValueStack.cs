/*
 * Keeps a single reusable instance of a given type that can be re-entered. The first ++ keeps the
 * current instance. Each nested ++ pushes the current one and creates a fresh one, and the
 * matching -- pops it back. For example, 0→1 uses A, 1→2 pushes A and makes B, and 2→1 restores A.
 * The shown callers hold a lock around each ++/-- pair.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BelneLor.Common.Collections {
    public class SingleValueStack {
        private object _oValue;
        private Type _oType;
        private int _iCounter;
        private Stack _oStack;

        public SingleValueStack(Type type) {
            _oType = type;
            _oValue = Activator.CreateInstance(type);
            _iCounter = 0;
            _oStack = null;
        }

        public object Value {
            get { return _oValue; }
        }

        public static SingleValueStack operator ++(SingleValueStack value)
        {
            value._iCounter++;
            if (value._iCounter > 1)
            {
                if (value._oStack == null){
                    value._oStack = new Stack();
                }

                value._oStack.Push(value._oValue);

                value._oValue = Activator.CreateInstance(value._oType);
            }
            return value;
        }

        /// <summary>
        /// Dropping from 1 to 0 leaves the current instance in place for the next first use.
        /// </summary>
        public static SingleValueStack operator --(SingleValueStack value)
        {
            value._iCounter--;
            if (value._iCounter > 0)
            {
                value._oValue = value._oStack.Pop();
            }
            return value;
        }
    }
}
