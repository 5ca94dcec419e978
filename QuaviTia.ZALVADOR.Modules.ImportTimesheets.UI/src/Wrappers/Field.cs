/*
 * Named field item; ToString returns the name, so list controls that show an item's text display
 * it directly.
 */
using GalaSoft.MvvmLight;

namespace ImportTimesheets.UI.Wrappers
{
    public class Field : ObservableObject
    {
        public Field() : this(string.Empty)
        {
        }

        public Field(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
