/*
 * Base for the criteria collections: items sit in an ArrayList and the collection enumerates
 * itself through one stored cursor. SetEnumerator must run after items are added and before any
 * foreach, since the cursor is null until then.
 */
namespace CompareReports
{
    using System.Collections;

    public abstract class CBaseCollection : IEnumerable, IEnumerator
    {
        private readonly ArrayList _items = new();
        private IEnumerator _enum;

        protected CBaseCollection()
        {
        }

        protected void SetEnumerator()
        {
            _enum = _items.GetEnumerator();
        }

        public IEnumerator GetEnumerator()
        {
            // Rewinds the shared cursor so each foreach starts at the first item.
            Reset();
            return this;
        }

        public void Reset()
        {
            _enum.Reset();
        }

        public bool MoveNext()
        {
            return _enum.MoveNext();
        }

        public int Count => _items.Count;

        public abstract object Current { get; }

        protected ArrayList Items => _items;

        protected IEnumerator MyEnumerator => _enum;
    }
}
