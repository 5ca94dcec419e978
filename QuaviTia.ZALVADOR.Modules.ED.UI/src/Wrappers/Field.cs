/*
 * Observable holder for a single name that displays as that name wherever ToString is used.
 */
using GalaSoft.MvvmLight;

namespace ED.UI.Wrappers
{
    public class Field : ObservableObject
    {
        /// <summary>
        /// The parameterless form starts with an empty name rather than null.
        /// </summary>
        public Field()
        : this(string.Empty)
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
