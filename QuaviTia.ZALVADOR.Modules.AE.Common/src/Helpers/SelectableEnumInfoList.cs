/*
 * Builds a single-choice list of the values of enum T, each wrapped as a selectable item carrying
 * its abbreviation. When an item is selected, OnSelectionChanged clears the others and passes the
 * chosen value to the setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AECommon.Wrappers;
using Common.UI.Workflow.Resources;
using Druid.MVVM.WPF.Helpers;

namespace AECommon.Helpers
{
    public class SelectableEnumInfoList<T> : List<SelectableObject<EnumInfo<T>>> where T : struct
    { 
        private readonly Action<T> _propertySetter;

        public SelectableEnumInfoList(Action<T> propertySetter, IEnumerable<T> statusesToInclude = null, IEnumerable<T> statusesToExclude = null)
        {
            base.AddRange(GetStatusList(statusesToInclude, statusesToExclude).Select(e => new SelectableObject<EnumInfo<T>>(e, OnSelectionChanged)));
            this._propertySetter = propertySetter;
        }

        private void OnSelectionChanged(SelectableObject<EnumInfo<T>> obj)
        {
            // The flag stops re-entry: if clearing another item's IsSelected calls back into this
            // handler, that nested call returns at once instead of clearing the list again.
            if (!_changingSelection)
            {
                _changingSelection = true;

                if (obj.IsSelected)
                {
                    this.Where(i => i != obj).ToList().ForEach(i =>
                    {
                        // AllowDeselect is lifted only for the clear and then restored, so items
                        // that normally refuse deselection are still cleared here.
                        var allowDeselect = i.AllowDeselect;

                        // deselect every one but the one selected
                        i.AllowDeselect = true;
                        i.IsSelected = false;

                        i.AllowDeselect = allowDeselect;
                    });

                    // Only a selection reaches the setter; deselecting an item sends no value.
                    _propertySetter?.Invoke(obj.Value.Value);
                }

                _changingSelection = false;
            }
        }

        private bool _changingSelection;

        private IEnumerable<EnumInfo<T>> GetStatusList(IEnumerable<T> statusesToInclude, IEnumerable<T> statusesToExclude)
        {
            // Enum.GetValues throws ArgumentException when T is a struct that is not an enum. A
            // null include list keeps all values and a null exclude list removes none. For
            // example, with values A, B and C, include {A, B} and exclude {B}, only A remains.
            return ((T[])Enum.GetValues(typeof (T)))
                .AsEnumerable<T>()
                .Select(ei => new EnumInfo<T>(ei, CommonResourceHelper.GetNewEnumAbbreviation<T>(ei)))
                .Where(e => ((statusesToInclude == null || statusesToInclude.Contains(e.Value)) &&
                             (statusesToExclude == null || !statusesToExclude.Contains(e.Value))));
        }
    }
}
