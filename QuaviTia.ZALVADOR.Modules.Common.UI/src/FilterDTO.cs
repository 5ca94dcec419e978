/*
 * Caches the result of running a caller-supplied filter over a shared item sequence, and keeps a
 * "Name (count)" title that raises PropertyChanged when its text changes. ApplyFilter recomputes
 * only when the cache has been cleared by setting Filter or calling ResetFilter, or when Items has
 * been replaced since the cache was built. Reading Title for the first time triggers ApplyFilter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GalaSoft.MvvmLight;

namespace Common.UI
{
    /// <summary>
    /// Items and its version are static, so every FilterDTO of the same T shares them. Each
    /// instance keeps the Items version its result was built from, so every instance refilters
    /// on its first ApplyFilter after Items changes.
    /// </summary>
    public class FilterDTO<T> : INotifyPropertyChanged
    {
        public static IEnumerable<T> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                // The version goes up on every assignment, even when the same sequence is assigned
                // again, so every instance rebuilds its cache on its next ApplyFilter.
                _itemsVersion++;
            }
        }

        public string Name { get; set; }

        public int RecordsAffected { get; set; }

        public Func<IEnumerable<T>, IEnumerable<T>> Filter
        {
            get { return _filter; }
            set
            {
                _filter = value;
                // Clearing the cache makes the next ApplyFilter run the new delegate. Until then,
                // Results returns null.
                _result = null;
            }
        }

        /// <summary>
        /// Never computes anything. It is null before the first ApplyFilter and after Filter is set
        /// or ResetFilter is called.
        /// </summary>
        public IEnumerable<T> Results
        {
            get { return _result; }
        }

        public IEnumerable<T> ApplyFilter()
        {
            //calculate if needed
            if (_result == null || _resultVersion != _itemsVersion)
            {
                // When Items is not null, Filter must already be set, because invoking a null
                // delegate throws.
                if (Items != null)
                    _result = Filter(Items);
                else
                    _result = _emptyList;
                _resultVersion = _itemsVersion;

                // The title is refreshed only when the cache is rebuilt. For example, Name "Open"
                // with 3 matches gives "Open (3)". Count() enumerates the result, which runs a
                // lazy filter query.
                UpdateTitle(_result.Count());
            }

            return _result;
        }


        public string Title
        {
            get
            {
                // _title starts empty, so the first read fills it. If ApplyFilter rebuilt the
                // cache, it has already set the same text, and the second set raises no event.
                if (_title.Length == 0)
                {
                    var result = ApplyFilter();
                    UpdateTitle(result.Count());
                }
                return _title;
            }
            set
            {
                // Notification happens only on a real change, so repeated UpdateTitle calls with
                // the same count stay quiet.
                if (value != _title)
                {
                    _title = value;
                    RaisePropertyChanged("Title");
                }
            }
        }

        public void UpdateTitle(int count)
        {
            Title = string.Format("{0} ({1})", Name, count);
        }

        public void UpdateTitle()
        {
            // Runs the filter directly and leaves the cache and its version untouched. A null
            // Items counts as 0.
            var result = (Items == null) ? 0 : Filter(Items).Count();
            UpdateTitle(result);
        }



        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        ///     Method to filter through the the list of <seealso cref="Items" />.
        /// </summary>
        private Func<IEnumerable<T>, IEnumerable<T>> _filter;

        private IEnumerable<T> _result;
        private int _resultVersion;
        private string _title = string.Empty;
        /// <summary>
        /// Only drops the cached result; the stored version and title are left unchanged.
        /// </summary>
        public void ResetFilter()
        {
            _result = null;
        }
        #endregion

        #region Private Static Members

        private static IEnumerable<T> _items;

        /// <summary>
        /// One empty list is shared by every instance of the same T and is returned whenever Items
        /// is null.
        /// </summary>
        private static IEnumerable<T> _emptyList = new List<T>();

        private static int _itemsVersion;

        #endregion
    }
}
