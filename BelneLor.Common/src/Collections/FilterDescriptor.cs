/*
 * Holds one filter condition: the target property as a descriptor or by name, the value to
 * compare, a partial flag, and an operator that defaults to Equal.
 */
using System.ComponentModel;
using BelneLor.Common.Data;

namespace BelneLor.Common.Collections {
    public class FilterDescriptor {
        public PropertyDescriptor Property = null;
        public string PropertyName = null;
        public object Value = null;
        public bool Partial = false;
        public FilterOperator FilterOperator = Data.FilterOperator.Equal;
    }
}
