/*
 * List item models for a connected list: ConnectedListObject holds display text, a help link and a
 * Count that raises change notification, while ConnectedListOperator carries only a name.
 */
using System;
using GalaSoft.MvvmLight;
using UK.Payroll.Common.Theme;

namespace AE.HillValley.UserControls
{
    public class ConnectedListObject : ObservableObject, IConnectedListItem
    {
        public Object Status { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// First letter of Name in upper case, e.g. "payroll" gives "P"; an empty string when Name
        /// is null or empty.
        /// </summary>
        public string Initial
        {
            get
            {
                if (!String.IsNullOrEmpty(Name))
                {
                    return Name.Substring(0, 1).ToUpper();
                }

                return String.Empty;
            }
        }

        public string HelpLinkText { get; set; }

        public Uri HelpLinkUri { get; set; }

        private int _count;

        public int Count
        {
            get { return _count;  }
            set { Set(()=>Count, ref _count, value); }
        }
    }

    public class ConnectedListOperator : IConnectedListItem
    {
        public string Name { get; set; }
    }
}
