/*
 * An ObservableCollection of TimesheetsEmployeeWrapper items, so bound views are told about adds,
 * removals and resets. It adds no members of its own. One constructor starts empty; the other
 * copies the given items in order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;

using Common.UI;
using ImportTimesheets.UI.Wrappers;
using ImportTimesheets.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces;

using GalaSoft.MvvmLight.Command;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows;
using System.Diagnostics.CodeAnalysis;

namespace ImportTimesheets.UI
{
    public class TimesheetsEmployeeCollection : System.Collections.ObjectModel.ObservableCollection<TimesheetsEmployeeWrapper>
    {
        public TimesheetsEmployeeCollection()
            : base()
        {
        }

        /// <summary>
        /// Later changes to the source sequence are not reflected in this collection.
        /// </summary>
        public TimesheetsEmployeeCollection(IEnumerable<TimesheetsEmployeeWrapper> collection) :
            base(collection)
        {
        }
    }
}
