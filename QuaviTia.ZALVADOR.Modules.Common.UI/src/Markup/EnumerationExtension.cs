namespace Common.UI.Markup
{
    using Helpers;
    using System;
    using System.Linq;
    using System.Windows.Markup;

    /// <summary>
    /// This markup extension adds descriptions to enumerated values that can be fed into a combobox binding.
    /// </summary>
    public class EnumerationExtension : MarkupExtension
    {
        private Type _enumType;

        public EnumerationExtension(Type enumType)
        {
            if (enumType == null)
            {
                throw new ArgumentNullException(nameof(enumType));
            }
            EnumType = enumType;
        }

        public Type EnumType
        {
            get { return _enumType; }
            private set 
            {
                if (_enumType == value)
                {
                    return;
                }
                // Nullable enums are accepted as the type, and the stored type is the underlying
                // enum.
                Type enumType = Nullable.GetUnderlyingType(value) ?? value;
                
                if (enumType.IsEnum == false)
                {
                    throw new ArgumentException("Type must be an Enum.");    
                }
                _enumType = enumType;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Values come from the stored type, which is the enum itself even when a nullable
            // enum type was passed in.
            var returnVal = (from object enumValue in Enum.GetValues(EnumType)
                             select new EnumerationMember { Value = enumValue, Description = EnumDescriptionHelper.GetDescription(EnumType, enumValue) }).ToArray();
            return returnVal;
        }

        public class EnumerationMember
        {
            public string Description { get; set; }
            public object Value { get; set; }
        }
    }
}
