/*
 * Represents one page of loaded rows, tied to absolute positions Top through Bottom, with optional
 * boundary keys. The indexer takes an absolute position and subtracts Top to reach the local slot;
 * for a page size of 50, Top 100 gives Bottom 149, and position 120 reads slot 20. Created changes
 * on every Add and stays at its default until the first one. LastUsed changes at construction and
 * on each indexed read.
 */
using System;
using System.Collections;

namespace BelneLor.Common.Collections {
    internal class Page : ArrayList {
        private int _iTop;
        private object _oTopKey;
        private int _iBottom;
        private object _oBottomKey;
        private DateTime _oCreated;
        private DateTime _oLastUsed;

        public Page(int top) : base(PageManager.PAGE_SIZE) {
            _iTop = top;
            _iBottom = top + (PageManager.PAGE_SIZE - 1);
            _oTopKey = null;
            _oBottomKey = null;

            UpdateLastUsed();
        }

        public int Top {
            get { return _iTop; }
            set { _iTop = value; }
        }
        public int Bottom {
            get { return _iBottom; }
            set { _iBottom = value; }
        }
        public object TopKey {
            get { return _oTopKey; }
            set { _oTopKey = value; }
        }
        public object BottomKey {
            get { return _oBottomKey; }
            set { _oBottomKey = value; }
        }
        public DateTime LastUsed {
            get { return _oLastUsed; }
        }
        public DateTime Created {
            get { return _oCreated; }
        }

        protected void UpdateLastUsed() {
            _oLastUsed = DateTime.Now;
        }
        protected void UpdateCreated() {
            _oCreated = DateTime.Now;
        }

        public override int Add(object value) {
            UpdateCreated();

            return base.Add(value);
        }

        /// <summary>
        /// Inclusive at both ends, and based only on Top and Bottom, not on how many items were
        /// actually added.
        /// </summary>
        public bool Contains(int index) {
            return index < _iTop ? false : index > _iBottom ? false : true;
        }

        public new object this[int index] {
            get {
                UpdateLastUsed();

                return base[index - _iTop];
            }
        }
    }
}
