/*
 * Named group of fields for the UI; the parameterless constructor gives an empty name, and both
 * constructors start with an empty observable field collection.
 */
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;

namespace ImportTimesheets.UI.Wrappers
{
    public class Category : ObservableObject
    {
        public Category() : this(string.Empty)
        {
        }

        public Category(string name)
        {
            Name = name;
            Fields = new ObservableCollection<Field>();
        }

        public string Name { get; set; }

        public ObservableCollection<Field> Fields { get; set; }
    }
}
