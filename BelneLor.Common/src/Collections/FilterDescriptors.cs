/*
 * Collects FilterDescriptor conditions in an ArrayList, with a typed indexer and one
 * LogicalOperator, And by default, joining them.
 */
using System.Collections;
using BelneLor.Common.Data;

namespace BelneLor.Common.Collections {
    public class FilterDescriptors : ArrayList {
        public LogicalOperator LogicalOperator = LogicalOperator.And;

        public FilterDescriptors() : base() {
        }

        public new FilterDescriptor this[int index] {
            get { return (FilterDescriptor)base[index]; }
            set { base[index] = value; }
        }
    }
}
