/*
 * Holds a list hit-test request (a point plus option flags) and fields for its result, reporting
 * the hit item and sub-item as indexes that fall back to -1.
 */
using BelneLor.Common.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace BelneLor.Common.Controls
{
    public struct ListHitTest
    {
        public int x;

        public int y;

        public bool checkBox;

        public bool treeButton;

        public int total;

        public ListHitTestFlags flags;

        internal ListItem oItem;

        internal ListSubItem oSubItem;

        public int item
        {
            get
            {
                // -1 means no item was hit; because oItem is internal, only code in this assembly
                // can set it.
                if (this.oItem == null)
                {
                    return -1;
                }
                return this.oItem.Index;
            }
        }

        public int subItem
        {
            get
            {
                if (this.oSubItem == null)
                {
                    return -1;
                }
                return this.oSubItem.Index;
            }
        }

        /// <summary>
        /// Defaults the flags to None and passes everything else to the three-argument constructor.
        /// </summary>
        public ListHitTest(int x, int y) : this(x, y, ListHitTestFlags.None)
        {
        }

        public ListHitTest(int x, int y, ListHitTestFlags flags)
        {
            this.x = x;
            this.y = y;
            this.flags = flags;
            this.checkBox = false;
            this.treeButton = false;
            // total starts at -1, the same not-set marker that the index properties return.
            this.total = -1;
            this.oSubItem = null;
            this.oItem = null;
        }
    }
}
