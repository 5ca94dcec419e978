/*
 * A typed observable collection of online-report employee wrappers, with an empty constructor and
 * one that copies a sequence of wrappers.
 */
using System.Collections.ObjectModel;
using ED.UI.Wrappers;

namespace ED.UI
{
    public class OnlineReportsEmployeeCollection : ObservableCollection<OnlineReportsEmployeeWrapper>
    {
        public OnlineReportsEmployeeCollection()
        {
        }

        public OnlineReportsEmployeeCollection(System.Collections.Generic.IEnumerable<OnlineReportsEmployeeWrapper> collection)
            : base(collection)
        {
        }
    }
}
