/*
 * Named group holding an observable list of Field items. The parameterless constructor uses an
 * empty name, and both constructors start with an empty, non-null list.
 */
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;


namespace ED.UI.Wrappers
{
    public class Category : ObservableObject
    {
        public Category() : this(string.Empty)
        { }

        public Category(string name)
        {
            Name = name;
            Fields = new ObservableCollection<Field>();
        }


        public string Name { get; set; }

        public ObservableCollection<Field> Fields { get; set; }
    }
}
