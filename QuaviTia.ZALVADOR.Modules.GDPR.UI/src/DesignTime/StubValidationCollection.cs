/*
 * List-backed IValidationCollection for design time. Succeeded is true only while no results have
 * been added. Add, Remove, Clear, Contains and the enumerators all act directly on the one private
 * list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SDK.API.Interfaces;

namespace GDPR.UI.DesignTime
{
    /// <summary>
    /// Design Time implementation of the IValidationCollection interface
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class StubValidationCollection : IValidationCollection
    {
        /// <summary>
        /// Keeps the results in the order they were added, and both enumerators walk them in that
        /// order.
        /// </summary>
        private List<IValidationResult> _results = new List<IValidationResult>();

        public int Count
        {
            get { return _results.Count; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Any added result, whatever its content, makes Succeeded false. For example, after one
        /// Add the Count is 1 and Succeeded is false.
        /// </summary>
        public bool Succeeded
        {
            get { return _results.Count == 0; }
        }

        public void Add(IValidationResult item)
        {
            _results.Add(item);
        }

        public void Clear()
        {
            _results.Clear();
        }

        public bool Contains(IValidationResult item)
        {
            return _results.Contains(item);
        }

        public void CopyTo(IValidationResult[] array, int arrayIndex)
        {
        }

        public IEnumerator<IValidationResult> GetEnumerator()
        {
            return _results.GetEnumerator();
        }

        public bool Remove(IValidationResult item)
        {
            return _results.Remove(item);
        }

        /// <summary>
        /// The non-generic enumerator walks the same list as the generic one.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _results.GetEnumerator();
        }
    }
}
